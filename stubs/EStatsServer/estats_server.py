#!/usr/bin/env python3
# Stand-in for the EStats statistics server: listens on 127.0.0.1 (port: first argument, default 8787),
# accepts the form posts that EStats.send makes (URL .../<installation key>) and prints each one's
# fields, the Base64 JSON ones (Products, eraLicenses, Messages) decoded.
import base64, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qsl


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()
        print("POST " + self.path)
        for name, value in parse_qsl(body, keep_blank_values=True):
            if name in ("Products", "eraLicenses", "Messages"):
                value = base64.b64decode(value).decode()
            print("  %s = %s" % (name, value))
        sys.stdout.flush()
        self.send_response(200)
        self.end_headers()
        self.wfile.write(b"OK")

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8787), Handler).serve_forever()
