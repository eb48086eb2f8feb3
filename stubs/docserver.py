#!/usr/bin/env python3
"""Stand-in for the program's document server, which can't be reached from here.

Answers GET /FileHandler.ashx?DocumentID=<id> with <id>.pdf from a folder, on 127.0.0.1.
Usage: python3 docserver.py [port] [folder]   (defaults: 8787, the documents folder beside this file)
"""
import http.server
import os
import sys
import urllib.parse

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8787
FOLDER = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "documents")


class Handler(http.server.BaseHTTPRequestHandler):
    def log_message(self, format, *args):
        pass

    def do_GET(self):
        url = urllib.parse.urlparse(self.path)
        ids = urllib.parse.parse_qs(url.query).get("DocumentID", [""])
        path = os.path.join(FOLDER, os.path.basename(ids[0]) + ".pdf")
        if url.path.rstrip("/").lower() == "/filehandler.ashx" and ids[0] and os.path.isfile(path):
            with open(path, "rb") as f:
                body = f.read()
            self.send_response(200)
            self.send_header("Content-Type", "application/pdf")
        elif url.path == "/":
            body = b"CWHR document server"
            self.send_response(200)
            self.send_header("Content-Type", "text/plain")
        else:
            body = b"Document not found"
            self.send_response(404)
            self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    http.server.ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
