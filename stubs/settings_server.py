#!/usr/bin/env python3
"""Settings server replacement: answers every GET with the given JSON file, on 127.0.0.1 and the
given port. Point the game at it with http_proxy=http://127.0.0.1:PORT.
Usage: python3 stubs/settings_server.py PORT [FILE]  (FILE: stubs/settings.json by default)"""
import http.server, os, sys

port = int(sys.argv[1])
path = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(__file__), 'settings.json')


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        body = open(path, 'rb').read()
        self.send_response(200)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.HTTPServer(('127.0.0.1', port), Handler).serve_forever()
