#!/bin/sh
# Builds the installer and runs it against the stand-in download server (stubs/), which it stops
# when the installer exits. No argument: fresh install; one argument, the install folder: upgrade.
# PORT sets the stand-in's port; INSTALLER_FILES the folder it serves (default stubs/downloads).
# The stand-in answers https with a certificate for downloads.example made here, which only this
# run's Mono trusts (a trust store of its own in a temporary XDG_CONFIG_HOME).
HERE=$(dirname "$0")
PORT=${PORT:-8399}
dotnet build "$HERE/src" -c Release -nologo -v q || exit 1
CERTS=$(mktemp -d)
openssl req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=downloads.example \
    -addext subjectAltName=DNS:downloads.example -keyout "$CERTS/key.pem" -out "$CERTS/cert.pem" 2>/dev/null || exit 1
XDG_CONFIG_HOME=$CERTS cert-sync --quiet --user "$CERTS/cert.pem" || exit 1
python3 "$HERE/stubs/download_server.py" "$PORT" "${INSTALLER_FILES:-$HERE/stubs/downloads}" "$CERTS/cert.pem" "$CERTS/key.pem" &
SERVER=$!
XDG_CONFIG_HOME=$CERTS http_proxy=http://127.0.0.1:$PORT mono "$HERE/src/bin/Release/net48/Installer.exe" "$@"
kill $SERVER
rm -rf "$CERTS"
