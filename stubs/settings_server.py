#!/usr/bin/env python3
# Settings server replacement: answers every GET with a JSON file, on 127.0.0.1:PORT.
# Usage: python3 stubs/settings_server.py PORT [FILE], FILE stubs/settings.json by default.
import http.server, os, sys

path = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(__file__), 'settings.json')


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        body = open(path, 'rb').read()
        self.send_response(200)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
