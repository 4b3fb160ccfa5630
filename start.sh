#!/bin/sh
# Builds the installer and runs it against the stand-in download server (stubs/), which it stops
# when the installer exits. No argument: fresh install; one argument, the install folder: upgrade.
# PORT sets the stand-in's port; INSTALLER_FILES the folder it serves (default stubs/downloads).
HERE=$(dirname "$0")
PORT=${PORT:-8399}
dotnet build "$HERE/src" -c Release -nologo -v q || exit 1
python3 "$HERE/stubs/download_server.py" "$PORT" "${INSTALLER_FILES:-$HERE/stubs/downloads}" &
SERVER=$!
http_proxy=http://127.0.0.1:$PORT mono "$HERE/src/bin/Release/net48/Installer.exe" "$@"
kill $SERVER
