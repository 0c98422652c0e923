#!/usr/bin/env python3
"""Stand-in for the RTU device (not the device itself): it sits on the device's end of the
pseudo-terminal pair. %DUMP_xxx is answered with %DUMPS, the lines of data/DUMP_xxx.txt and
CMD OK; every other command is printed and answered with CMD OK.

usage: device.py PTY DATA_DIR
"""
import os
import sys


def answer(fd, lines):
    os.write(fd, ''.join(line + '\r\n' for line in lines).encode('utf-8'))


def dump_lines(data_dir, name):
    path = os.path.join(data_dir, name + '.txt')
    if not os.path.exists(path):
        return []
    with open(path, encoding='utf-8') as f:
        return [line.rstrip('\r\n') for line in f if line.strip() and not line.startswith('#')]


def handle(fd, data_dir, cmd):
    if cmd.startswith('%DUMP_'):
        answer(fd, ['%DUMPS'] + dump_lines(data_dir, cmd[1:]) + ['CMD OK'])
    else:
        print('收到指令: ' + cmd, flush=True)
        answer(fd, ['CMD OK'])


def main():
    port, data_dir = sys.argv[1], sys.argv[2]
    fd = os.open(port, os.O_RDWR | os.O_NOCTTY)
    pending = b''
    while True:
        try:
            chunk = os.read(fd, 4096)
        except OSError:
            break
        if not chunk:
            break
        pending += chunk
        while b'\n' in pending:
            line, pending = pending.split(b'\n', 1)
            handle(fd, data_dir, line.decode('utf-8', 'replace').strip())
        # text sent without a line end (typed with the marker box unchecked) is one command
        if pending and not pending.startswith(b'%'):
            handle(fd, data_dir, pending.decode('utf-8', 'replace'))
            pending = b''


if __name__ == '__main__':
    main()
