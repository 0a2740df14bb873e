#!/usr/bin/env python3
"""Stand-in for the Have I Been Pwned API v3, on 127.0.0.1 only: the two calls that
Breaches.Client makes. GET /breaches answers every record in hibp/breaches.json; GET
/breachedaccount/{account} answers 401 without a hibp-api-key header, else the records that
hibp/accounts.json lists for that address, or 404 when it lists none.

Usage: hibp_api.py PORT
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlparse

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "hibp")


def load(name):
    with open(os.path.join(DATA, name), encoding="utf-8") as f:
        return json.load(f)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = urlparse(self.path).path
        breaches = load("breaches.json")
        if path == "/breaches":
            return self.answer(200, breaches)
        if path.startswith("/breachedaccount/"):
            if not self.headers.get("hibp-api-key"):
                return self.answer(401, {"statusCode": 401, "message": "Access denied due to missing hibp-api-key."})
            # Addresses are matched regardless of case, as HIBP does.
            account = unquote(path[len("/breachedaccount/"):]).lower()
            names = {k.lower(): v for k, v in load("accounts.json").items()}.get(account, [])
            found = [b for b in breaches if b["Name"] in names]
            return self.answer(200, found) if found else self.answer(404, None)
        self.answer(404, None)

    def answer(self, status, body):
        data = b"" if body is None else json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
