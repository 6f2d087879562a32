#!/usr/bin/env python3
"""Stand-in for the advert server www.ads.example (an ad service: not rebuilt).

AdRotator downloads http://www.ads.example/list.xml and the images it names. This server
answers those requests as an HTTP proxy would, from the folder stubs/ads, so the program
reaches it through http_proxy=http://127.0.0.1:PORT with no change to its code.
Usage: adserver.py [port]   (default 8765)
"""
import http.server
import os
import sys
import urllib.parse

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), "ads")


class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=ROOT, **kwargs)

    def translate_path(self, path):
        # A proxy request names the whole URL; only its path points into the folder.
        return super().translate_path(urllib.parse.urlsplit(path).path)


port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
