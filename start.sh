#!/usr/bin/env bash
# Builds the killboard (Release, as a site is deployed), makes its database from db/ where absent
# and serves it at http://127.0.0.1:8080/ : nginx in front of fastcgi-mono-server4, with the game
# API stand-in. It stays in the foreground; Ctrl-C stops all it started. KILLBOARD_ROOT (the web
# root), KILLBOARD_PORT, KILLBOARD_FASTCGI_PORT and EVEAPI_PORT move it (tests/run does).
set -eu
cd "$(dirname "$0")"
root=${KILLBOARD_ROOT:-$PWD/src/Killboard}
port=${KILLBOARD_PORT:-8080}
fastcgi=${KILLBOARD_FASTCGI_PORT:-9000}
api=${EVEAPI_PORT:-8081}

dotnet build src/Killboard -c Release -nologo -v quiet -clp:ErrorsOnly
dotnet build stubs/SqlServerStandIn -c Release -nologo -v quiet -clp:ErrorsOnly
dotnet build stubs/EveApi -c Release -nologo -v quiet -clp:ErrorsOnly

mkdir -p "$root/App_Data"
[ -f "$root/App_Data/killboard.db" ] || cat db/schema.sql db/sample.sql | sqlite3 "$root/App_Data/killboard.db"

run=$(mktemp -d)
sed -e "s|@ROOT@|$root|; s|@RUN@|$run|g; s|127.0.0.1:8080|127.0.0.1:$port|; s|127.0.0.1:9000|127.0.0.1:$fastcgi|" \
    stubs/host/nginx.conf > "$run/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT INT TERM

MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:"$fastcgi" &
nginx -c "$run/nginx.conf" &
mono stubs/EveApi/bin/EveApi.exe "$api" stubs/EveApi/KillLog.xml &
echo "The killboard is at http://127.0.0.1:$port/"
wait
