#!/usr/bin/env python3
"""Stand-in for the installer's download server, which cannot be reached from here.

Serves the files of a folder on 127.0.0.1: a request for a path whose file exists gets that file
with its Content-Length, anything else gets 404. Requests come over plain HTTP, or over TLS with
the certificate CERT and its key KEY inside a tunnel opened by CONNECT, as the installer opens one
through http_proxy for its https URLs. A plain request in proxy form (GET http://host/path) is
not answered, as a proxy that can't reach the host would (502).

Usage: download_server.py PORT FOLDER CERT KEY"""
import http.server
import os
import ssl
import sys
import urllib.parse


class Handler(http.server.BaseHTTPRequestHandler):
    def do_CONNECT(self):
        self.send_response(200)
        self.end_headers()
        self.connection = TLS.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb")
        self.wfile = self.connection.makefile("wb")
        self.close_connection = False

    def do_GET(self):
        if not self.path.startswith("/"):
            self.send_error(502)
            return
        path = os.path.join(FOLDER, urllib.parse.urlsplit(self.path).path.lstrip("/"))
        if not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


FOLDER = sys.argv[2]
TLS = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
TLS.load_cert_chain(sys.argv[3], sys.argv[4])
http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
