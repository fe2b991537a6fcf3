#!/usr/bin/env python3
# Stand-in for the update server: answers every GET with the newest version given on the
# command line, as plain text. Binds to 127.0.0.1 only.
# Usage: python3 stubs/update_server.py VERSION [PORT]   (PORT 0 or none: any free port, printed)
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        body = sys.argv[1].encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 0), Handler)
print("http://127.0.0.1:%d/version" % server.server_port, flush=True)
server.serve_forever()
