#!/usr/bin/env python3
"""Stand-in licence server for local tries: it answers every activation request
(POST ?p=...&m=bbb) with the refusal "INVALID", which the registration dialog reads as
"not activated" (ActivationClient.ValidateActivation returns false). It accepts nothing.
Binds to 127.0.0.1 only. Usage: python3 stubs/licence_server.py [port]  (default 8765)."""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Refuse(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        body = b"INVALID"
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
HTTPServer(("127.0.0.1", port), Refuse).serve_forever()
