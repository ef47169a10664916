#!/usr/bin/env python3
"""Stand-in for the Oblanix photo turntable that IntegrationCOMOblanix drives over a serial port.

It makes a pseudo-terminal pair, links the program's end at PORT (default /dev/ttyUSB-turntable,
a name SerialPort.GetPortNames lists, so the Settings dialog offers it; making it needs write
access to /dev, else name a path of your own) and answers as the program expects:

    HI OBLANIX|                     handshake          -> HI WEBREMOTE|
    TT<degrees>,<frames>,|          set-up after it    (no answer)
    TT<degrees>,<frames>,<delay>,|  Auto               -> ###| after --move-seconds
    TTSA<delay>,|                   Trigger and next   -> ###| after --move-seconds
    TTM|                            Next               -> ###| after --move-seconds
    TTS0,|                          Trigger            (no answer)

With --silent it answers nothing, like a turntable that is switched off. Every line received
is printed as "> line" and every answer as "< line". Mono's SerialPort opens the pseudo-terminal
only with ptyfix.so preloaded (see ptyfix.c). Stopping the stand-in while the program holds the
port makes the program's reader see end-of-file at once and keep reading until the port is
closed, so close the project (or quit) first.
"""
import argparse
import os
import re
import signal
import sys
import threading
import tty

MOVE = re.compile(r"TT\d+,\d+,\d+,\||TTSA\d+,\||TTM\|")

parser = argparse.ArgumentParser(description="Oblanix turntable stand-in on a pseudo-terminal.")
parser.add_argument("port", nargs="?", default="/dev/ttyUSB-turntable", help="path of the link to make")
parser.add_argument("--move-seconds", type=float, default=1.0, help="time a move takes before ###| (default 1)")
parser.add_argument("--silent", action="store_true", help="answer nothing")
args = parser.parse_args()


def say(text):
    print(text, flush=True)


def answer(text):
    os.write(master, (text + "\r\n").encode("ascii"))
    say("< " + text)


master, slave = os.openpty()
# Raw and without echo; the slave stays open here too, so the master never reads end-of-file
# while the program has the port closed.
tty.setraw(slave)
if os.path.islink(args.port):
    os.remove(args.port)
os.symlink(os.ttyname(slave), args.port)
signal.signal(signal.SIGTERM, lambda signum, frame: sys.exit(0))
say("turntable stand-in on %s (%s)%s" % (args.port, os.ttyname(slave), ", silent" if args.silent else ""))

pending = b""
try:
    while True:
        pending += os.read(master, 1024)
        while b"\n" in pending:
            line, pending = pending.split(b"\n", 1)
            line = line.decode("ascii", "replace").strip()
            say("> " + line)
            if args.silent:
                continue
            if line == "HI OBLANIX|":
                answer("HI WEBREMOTE|")
            elif MOVE.fullmatch(line):
                move = threading.Timer(args.move_seconds, answer, ["###|"])
                move.daemon = True
                move.start()
except KeyboardInterrupt:
    pass
finally:
    os.remove(args.port)
