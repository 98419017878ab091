#!/usr/bin/env python3
"""Stand-in for the program's web service (Program.BaseURL), a small working replacement.

Serves, on 127.0.0.1 and the port it is given:
  wallpaper.php?cat=<category>&tags=<words>  the catalogue below filtered by category (empty: all)
                                             and by tags (every word must be among the picture's),
                                             as JSON {"Expire": seconds, "Pictures": [{ID, URL, User}]}
  images/<file>                              the image files in stubs/images
  exception.php (POST os, ex)                records the error report on its output and in a log file

Usage: python3 pixabay_service.py PORT LOGFILE
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

IMAGES = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'images')
EXPIRE = 3600  # seconds before the program asks for the list again

# id, user, category (the Tag of a radio button in SettingsForm), tags, image file
CATALOGUE = [
    ('101', 'anna', 'nature', 'sunset sea landscape', 'sunset.jpg'),
    ('102', 'bruno', 'nature', 'mountains snow landscape', 'mountains.jpg'),
    ('103', 'carla', 'animals', 'cat pet cute', 'cat.jpg'),
    ('104', 'dan', 'travel', 'city night lights', 'city.jpg'),
    ('105', 'eva', 'nature', 'sea beach summer', 'beach.png'),
]


def matching(category, tags):
    words = tags.lower().split()
    return [entry for entry in CATALOGUE
            if (not category or entry[2] == category) and all(w in entry[3].split() for w in words)]


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, body, content_type):
        self.send_response(status)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urlsplit(self.path)
        name = url.path.rsplit('/', 1)[-1]
        if url.path.endswith('/wallpaper.php'):
            query = parse_qs(url.query)
            found = matching(query.get('cat', [''])[0], query.get('tags', [''])[0])
            base = 'http://%s/images/' % self.headers['Host']
            pictures = [{'ID': id, 'URL': base + image, 'User': user} for id, user, _, _, image in found]
            self.reply(200, json.dumps({'Expire': EXPIRE, 'Pictures': pictures}).encode(), 'application/json')
        elif url.path.startswith('/images/') and name in os.listdir(IMAGES):
            with open(os.path.join(IMAGES, name), 'rb') as image:
                self.reply(200, image.read(), 'image/' + name.rsplit('.', 1)[-1].replace('jpg', 'jpeg'))
        else:
            self.reply(404, b'not found', 'text/plain')

    def do_POST(self):
        if not self.path.endswith('/exception.php'):
            return self.reply(404, b'not found', 'text/plain')
        form = parse_qs(self.rfile.read(int(self.headers.get('Content-Length', 0))).decode())
        report = 'exception report\nos: %s\nex: %s\n\n' % (form.get('os', [''])[0], form.get('ex', [''])[0])
        sys.stdout.write(report)
        sys.stdout.flush()
        with open(self.server.log, 'a') as log:
            log.write(report)
        self.reply(200, b'OK', 'text/plain')


if __name__ == '__main__':
    server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
    server.log = sys.argv[2]
    server.serve_forever()
