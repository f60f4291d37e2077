#!/usr/bin/env python3
"""Stand-in for the licence/activation web server (stubs/LicenceServer). It ALWAYS REFUSES: it holds no
licence and makes none. Every GET (e.g. /api/SetupLicenceRequest/<key>, /api/LicenceCheck/<key>) is
answered "200 OK" with an empty body, which the programs read as "the server has no licence for this key"
(002 frm5: no licence is stored, the buttons for another way are shown). With a status argument (e.g. 404)
it answers that HTTP error instead, which the programs report as "Nepodařilo se načíst licenci...".
The programs reach it through the setting AktivacniServer in their .config (http://127.0.0.1:8089).
Usage: python3 licence_server.py [port=8089] [status=200]   (listens on 127.0.0.1, logs requests to stderr)"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
STATUS = int(sys.argv[2]) if len(sys.argv) > 2 else 200


class Odmitnuti(BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(STATUS)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", "0")
        self.end_headers()

    do_POST = do_HEAD = do_GET


HTTPServer(("127.0.0.1", PORT), Odmitnuti).serve_forever()
