#!/usr/bin/env python3
"""Stand-in for the installer's download server, which cannot be reached from here.

Serves the files of a folder over HTTP on 127.0.0.1: a request for a path whose file exists gets
that file with its Content-Length, anything else gets 404. Requests in proxy form
(GET http://host/path), as the installer sends them through http_proxy, are answered by path too.

Usage: download_server.py PORT FOLDER"""
import http.server
import os
import sys
import urllib.parse


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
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
http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
