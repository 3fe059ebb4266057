#!/usr/bin/env python3
"""Stand-in for the search site's wallpaper pages, on 127.0.0.1 (port 8731, or the first argument).

  /feed                        RSS 2.0 feed of today's images, one item per sample image in images/.
  /archive/MM-yyyy.html        month archive page: for each day up to today an anchor "#yyyyMMdd-..."
                               followed by "i=<image name>&"; each day's image is chosen from its date.
  /images/<name>               the sample images.
"""
import datetime
import email.utils
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8731
IMAGES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "images")
NAMES = sorted(os.listdir(IMAGES))
TITLES = {"playa.png": "Playa al amanecer", "bosque.png": "Bosque en otoño", "desierto.png": "Dunas del desierto"}
BASE = "http://127.0.0.1:%d" % PORT


def feed():
    now = email.utils.formatdate(usegmt=True)
    items = "".join(
        "<item><title>%s</title><pubDate>%s</pubDate>"
        '<enclosure url="%s/images/%s" type="image/png" length="%d"/></item>'
        % (TITLES.get(name, name), now, BASE, name, os.path.getsize(os.path.join(IMAGES, name)))
        for name in NAMES)
    return ('<?xml version="1.0" encoding="utf-8"?><rss version="2.0"><channel>'
            "<title>Imágenes del día</title><link>%s</link>%s</channel></rss>" % (BASE, items))


def month_page(month, year):
    day = datetime.date(year, month, 1)
    rows = []
    while day.month == month and day <= datetime.date.today():
        name = NAMES[day.toordinal() % len(NAMES)]
        rows.append('<p><a href="#%s-1">%s</a> <a href="%s/view?i=%s&amp;d=%s">%s</a></p>'
                    % (day.strftime("%Y%m%d"), day.isoformat(), BASE, name, day.strftime("%Y%m%d"), name))
        day += datetime.timedelta(days=1)
    return "<html><body>%s</body></html>" % "\n".join(rows)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        archive = re.fullmatch(r"/archive/(\d\d)-(\d{4})\.html", self.path)
        image = re.fullmatch(r"/images/([\w.-]+)", self.path)
        if self.path == "/feed":
            self.reply("application/rss+xml; charset=utf-8", feed().encode("utf-8"))
        elif archive:
            self.reply("text/html; charset=utf-8", month_page(int(archive[1]), int(archive[2])).encode("utf-8"))
        elif image and image[1] in NAMES:
            with open(os.path.join(IMAGES, image[1]), "rb") as f:
                self.reply("image/png", f.read())
        else:
            self.send_error(404)

    def reply(self, content_type, body):
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
