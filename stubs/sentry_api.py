#!/usr/bin/env python3
"""Stand-in for the Sentry server that ErrorDialog reports to, on 127.0.0.1 only: the one call
the Sentry SDK makes, POST /api/{project}/envelope/. The body is an envelope (gzip-compressed
when Content-Encoding says so): a header line of JSON, then pairs of an item header line and its
payload, the payload being "length" bytes long where the item header gives one, else one line.
For each event item it prints one line with each exception's type and message, and answers 200
with {"id": <the envelope's event_id>}. Any other path gets 404.

Usage: sentry_api.py PORT
"""
import gzip
import json
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse


def items(rest):
    while rest.strip():
        item_header, _, rest = rest.partition(b"\n")
        item = json.loads(item_header)
        if "length" in item:
            payload, rest = rest[:item["length"]], rest[item["length"] + 1:]
        else:
            payload, _, rest = rest.partition(b"\n")
        yield item, payload


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if not re.fullmatch(r"/api/[^/]+/envelope/", urlparse(self.path).path):
            return self.answer(404, None)
        if self.headers.get("Content-Encoding", "").lower() == "gzip":
            body = gzip.decompress(body)
        header, _, rest = body.partition(b"\n")
        for item, payload in items(rest):
            if item.get("type") == "event":
                event = json.loads(payload)
                for value in event.get("exception", {}).get("values", []):
                    print(f"{value.get('type')}: {value.get('value')}", flush=True)
        self.answer(200, {"id": json.loads(header).get("event_id")})

    def answer(self, status, body):
        data = b"" if body is None else json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
