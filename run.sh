#!/bin/bash
SITE=$(realpath "${1:-src}")
dotnet build EvreTix -o "$SITE/bin" || exit 1
trap 'kill $(jobs -p)' EXIT
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:9000 &
nginx -p stubs -c nginx.conf &
wait
