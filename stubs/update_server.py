# Stand-in for the update server, which can't be had here: answers the current version number.
# Usage: python3 stubs/update_server.py PORT VERSION; point the program at it with http_proxy.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if urlsplit(self.path).path != "/update/app/current_version.html":
            self.send_error(404)
            return
        body = sys.argv[2].encode()
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
