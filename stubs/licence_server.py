#!/usr/bin/env python3
"""Stand-in for the licence server, which can't be had here.

It listens on 127.0.0.1 (port from the first argument, default 18765) and answers every request
with HTTP 200 and an unsigned refusal. It never accepts. The program keeps its own licence URL;
point it here with http_proxy=http://127.0.0.1:PORT.
"""
import http.server
import json
import sys

REFUSAL = json.dumps({"status": "refused", "message": "Licence refused by the stand-in server"}).encode()


class RefusingHandler(http.server.BaseHTTPRequestHandler):
    def refuse(self):
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(REFUSAL)))
        self.end_headers()
        self.wfile.write(REFUSAL)

    do_GET = do_POST = do_PUT = refuse

    def log_message(self, format, *args):
        pass


port = int(sys.argv[1]) if len(sys.argv) > 1 else 18765
http.server.HTTPServer(("127.0.0.1", port), RefusingHandler).serve_forever()
