#!/usr/bin/env python3
"""Stand-in for the licence server behind License.Client, on 127.0.0.1 only. It knows no
licence and so refuses every key: every request gets 404, which Claim reads as refused and
GetLicenseAsync throws on.

Usage: license_api.py PORT
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        data = json.dumps({"success": False, "message": "License not found"}).encode("utf-8")
        self.send_response(404)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
