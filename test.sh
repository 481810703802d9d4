#!/bin/bash
T=$(mktemp -d); cp -r src "$T"; U=http://127.0.0.1:8080/Plat; P=0; F=0
./run.sh "$T/src" > "$T/log" 2>&1 &
trap 'kill $!; rm -rf "$T"' EXIT
get() { R=$(curl -si -u $1:$1 "$U/$2"); }
f() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<<"$R"; }
post() { local u=$1 p=$2; shift 2; R=$(curl -s -u $u:$u "$U/$p" -F "__VIEWSTATE=$(f __VIEWSTATE)" -F "__EVENTVALIDATION=$(f __EVENTVALIDATION)" "$@"); }
ok() { if eval "$2"; then P=$((P+1)); else F=$((F+1)); echo "FAIL: $1"; fi; }
for i in $(seq 120); do curl -sf -o /dev/null -u user:user $U/RegisterDetail.aspx && break; sleep 1; done
get user Default.aspx
ok home '[[ $R == *"302 Found"* && $R == *"Location: /Plat/Blog/"* ]]'
get user RegisterDetail.aspx
ok "own view" '[[ $R == *"value=\"张三\""* && $R == *Save_Btn* && $R != *UserName_T2* ]]'
get user "RegisterDetail.aspx?id=1"
ok "other read-only" '[[ $R == *"value=\"管理员\""* && $R == *ReadOnly=\"true\"* && $R != *Save_Btn* && $R != *UserName_T2* ]]'
get user "RegisterDetail.aspx?id="
ok "empty id" '[[ $R == *"value=\"张三\""* && $R == *Save_Btn* ]]'
post user RegisterDetail.aspx -F TrueName_T=李四 -F Mobile_T=13900000002 -F Save_Btn=保存
get user RegisterDetail.aspx
ok "own edit" '[[ $R == *"value=\"李四\""* && $R == *"value=\"13900000002\""* ]]'
post user "RegisterDetail.aspx?id=1" -F TrueName_T=李四 -F Save_Btn=保存
get user "RegisterDetail.aspx?id=1"
ok "own save keeps others" '[[ $R == *"value=\"管理员\""* ]]'
get admin "RegisterDetail.aspx?id=2"
ok "admin view" '[[ $R == *"value=\"user\" name=\"UserName_T2\""* && $R == *"value=\"2\" readonly=\"ReadOnly\" name=\"Plat_Group_T2\""* ]]'
head -c 20000 /dev/urandom > "$T/face.png"; echo '<%= 6*7 %>' > "$T/x.aspx"
post admin "RegisterDetail.aspx?id=2" -F "File_Up=@$T/x.aspx" -F ImgUP_Btn=上传
post admin "RegisterDetail.aspx?id=2" -F "File_Up=@/dev/null;filename=" -F ImgUP_Btn=上传
ok "upload no image" '[[ $R == *"alert('\''请上传图片'\'')"* ]] && ! ls "$T"/src/UploadFiles/Plat/UserFace/*.aspx 2>/dev/null'
post admin "RegisterDetail.aspx?id=2" -F "File_Up=@$T/x.aspx;filename=face.png" -F ImgUP_Btn=上传
M=$(grep -o '/UploadFiles/Plat/UserFace/[^"]*' <<<"$R")
post admin "RegisterDetail.aspx?id=2" -F "File_Up=@$T/face.png" -F ImgUP_Btn=上传
N=$(grep -o '/UploadFiles/Plat/UserFace/[^"]*' <<<"$R")
ok upload 'cmp -s "$T/face.png" "$T/src$N" && cmp -s "$T/x.aspx" "$T/src$M"'
post admin "RegisterDetail.aspx?id=2" -F UserName_T2=user -F TrueName_T2=王五 -F Post_T2=经理 -F Mobile_T2=13700000002 -F AdminSave_Btn=保存
ok "admin save" '[[ $R == *"alert('\''修改成功'\'')"* ]]'
get user RegisterDetail.aspx
ok "avatar and admin edit" '[[ $R == *"src=\"$N\""* && $R == *"value=\"王五\""* && $R == *"value=\"经理\""* && $R == *"value=\"13700000002\""* ]]'
get admin "RegisterDetail.aspx?id=2"
post admin "RegisterDetail.aspx?id=2" -F UserName_T2=user9 -F AdminSave_Btn=保存
get admin "RegisterDetail.aspx?id=2"
ok "admin renames" '[[ $R == *"value=\"user9\""* ]]'
echo "$P passed, $F failed"
[ $F = 0 ]
