#!/usr/bin/env python3
"""Stand-in for the squadron port tester: answers b"ok" to every UDP datagram b"blue".

Usage: python3 stubs/porttester.py [HOST] [PORTS...]   (default 127.0.0.1 2934 2935 2936 2937)
Runs until killed.
"""
import selectors
import socket
import sys

args = sys.argv[1:]
host = args.pop(0) if args and not args[0].isdigit() else "127.0.0.1"
ports = [int(p) for p in args] or [2934, 2935, 2936, 2937]

sel = selectors.DefaultSelector()
for port in ports:
    s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    s.bind((host, port))
    sel.register(s, selectors.EVENT_READ)

while True:
    for key, _ in sel.select():
        data, sender = key.fileobj.recvfrom(2048)
        if data == b"blue":
            key.fileobj.sendto(b"ok", sender)
