#!/usr/bin/env python3
# Stand-in for the character's website (DSAReference.BaseURL), which can't be reached here.
# Serves the files of a folder on 127.0.0.1: "/" answers its index.html, "/chars/version.xml" its
# chars/version.xml, a missing file 404. Requests whose target is an absolute URL, as a client
# sends them to a proxy, are answered from the URL's path, so the program reaches this server
# through http_proxy with no code change.
# Usage: python3 stubs/website.py PORT FOLDER
import functools
import http.server
import sys
import urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


port, folder = int(sys.argv[1]), sys.argv[2]
http.server.ThreadingHTTPServer(("127.0.0.1", port), functools.partial(Handler, directory=folder)).serve_forever()
