#!/usr/bin/env python3
# Stand-in for the update server asked by About.About (About/src/About.cs) at the address of
# the "UpdateServer" setting in Ralnenex.exe.config (http://localhost:8765/ by default).
# Answers GET /<program>.txt with the lines read from its input: the first line is the version on
# offer, the second (optional) a download address.
#   echo 4.1.0.0 | python3 stubs/UpdateServer/UpdateServer.py [port]
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

odpowiedz = sys.stdin.read().strip().encode("utf-8")
port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765


class Wersja(BaseHTTPRequestHandler):
    def do_GET(self):
        if not self.path.endswith(".txt"):
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(odpowiedz)))
        self.end_headers()
        self.wfile.write(odpowiedz)


HTTPServer(("localhost", port), Wersja).serve_forever()
