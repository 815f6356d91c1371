#!/usr/bin/env python3
"""Stand-in for the squadron web server (Apache-style folder listings) and its mail.php.

Usage: python3 stubs/web.py ROOT PORT   (listens on 127.0.0.1)
- GET of a file under ROOT serves it (URL path percent-decoded).
- GET of a folder answers one line per file:
  <IMG SRC="/icons/text.gif" ALT="[TXT]"> <A HREF="NAME">NAME</A>  13-Dec-2026 14:05  3k
  NAME encoded for the launcher's Util.decodeFileName (%xx per character, lower-case hex).
- GET .../mail.php?from=..&to=..&subject=..&body=.. appends the fields to $WEB_MAIL_LOG
  (default ROOT/../mail.log) and answers "ok".
"""
import os
import sys
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, unquote_to_bytes

MONTHS = "Jan Feb Mar Apr May Jun Jul Aug Sep Oct Nov Dec".split()
SAFE = set("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789._-")
mail_lock = threading.Lock()


def encode_name(name):
    # decodeFileName turns each %xx into one char, so Latin-1 chars get one %xx;
    # chars above U+00FF cannot be written that way and are left as they are (page is UTF-8).
    return "".join(c if c in SAFE or ord(c) > 0xFF else "%%%02x" % ord(c) for c in name)


def decode_path(p):
    raw = unquote_to_bytes(p)
    try:
        return raw.decode("utf-8")
    except UnicodeDecodeError:  # e.g. "%e9" from the launcher's encodeFileName
        return raw.decode("latin-1")


def launcher_encode(name):
    # The launcher's Util.encodeFileName: %x (no padding) for chars outside its ranges.
    return "".join(c if "A" < c < "z" or "0" < c < "9" or c == "." else "%%%x" % ord(c) for c in name)


def find_launcher_name(full):
    # Fallback for names the launcher encoded ambiguously (chars above U+00FF give %xxxx).
    folder, want = os.path.split(full)
    if os.path.isdir(folder):
        for n in os.listdir(folder):
            if decode_path(launcher_encode(n)) == want:
                return os.path.join(folder, n)
    return full


def listing_line(folder, name):
    st = os.stat(os.path.join(folder, name))
    t = time.localtime(st.st_mtime)
    date = "%02d-%s-%04d %02d:%02d" % (t.tm_mday, MONTHS[t.tm_mon - 1], t.tm_year, t.tm_hour, t.tm_min)
    size = max(1, (st.st_size + 1023) // 1024)
    n = encode_name(name)
    return '<IMG SRC="/icons/text.gif" ALT="[TXT]"> <A HREF="%s">%s</A>  %s  %dk' % (n, n, date, size)


class Handler(BaseHTTPRequestHandler):
    def log_message(self, *args):
        pass

    def reply(self, code, body, ctype="text/html; charset=utf-8"):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(body)

    def do_HEAD(self):
        self.do_GET()

    def do_GET(self):
        path, _, query = self.path.partition("?")
        path = path.split("#")[0]
        if path.endswith("/mail.php") or path == "mail.php":
            return self.mail(query)
        rel = os.path.normpath(decode_path(path).lstrip("/"))
        if rel.startswith(".."):
            return self.reply(404, b"not found\n", "text/plain")
        full = os.path.join(ROOT, "" if rel == "." else rel)
        if os.path.isdir(full):
            names = sorted(n for n in os.listdir(full) if os.path.isfile(os.path.join(full, n)))
            lines = ["<html><body><pre>"] + [listing_line(full, n) for n in names] + ["</pre></body></html>"]
            return self.reply(200, ("\n".join(lines) + "\n").encode("utf-8"))
        if not os.path.exists(full):
            full = find_launcher_name(full)
        if os.path.isfile(full):
            with open(full, "rb") as f:
                return self.reply(200, f.read(), "application/octet-stream")
        self.reply(404, b"not found\n", "text/plain")

    def mail(self, query):
        # body is last, so it runs to the end of the query.
        head, sep, body = query.partition("&body=")
        if not sep and query.startswith("body="):
            head, body = "", query[5:]
        fields = dict(p.partition("=")[::2] for p in head.split("&") if p)
        block = "--- %s\nfrom: %s\nto: %s\nsubject: %s\nbody:\n%s\n\n" % (
            time.strftime("%Y-%m-%d %H:%M:%S"), unquote(fields.get("from", "")),
            unquote(fields.get("to", "")), unquote(fields.get("subject", "")), unquote(body))
        with mail_lock, open(MAIL_LOG, "a", encoding="utf-8") as f:
            f.write(block)
        self.reply(200, b"ok", "text/plain")


if __name__ == "__main__":
    if len(sys.argv) != 3:
        sys.exit("usage: web.py ROOT PORT")
    ROOT = os.path.abspath(sys.argv[1])
    MAIL_LOG = os.environ.get("WEB_MAIL_LOG") or os.path.join(os.path.dirname(ROOT), "mail.log")
    ThreadingHTTPServer.daemon_threads = True
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2])), Handler).serve_forever()
