#!/usr/bin/env python3
"""Stand-in for the POS's serial devices: the LED pole display (customer display), the weighing
scale and the bank-card terminal.

Each device sits on a pseudo-terminal whose POS-side end is linked under the port name the POS
opens. The POS names its ports COM1, COM2, ... (参数设置: 客显 port, 电子秤 port, 银行卡 port);
under Mono such a name is a file in the POS's working folder, so the links are made there.

- LED: shows what the POS sends it (ESC s <type>, then ESC Q A <figure> CR).
- Scale: streams weight frames in the protocol chosen (1 or 2, as 电子秤类型 in the settings);
  type a weight in kg (e.g. 1.25) and Enter to put it on the pan, 0 to empty it.
- Bank terminal: reads the sale request ("00" + amount in fen + CR LF) and declines it, as a
  terminal with no bank behind it.

Mono cannot open a pseudo-terminal as a serial port by itself (it sets DTR/RTS, which a
pseudo-terminal does not have); this script builds ptyserial.so from ptyserial.c (gcc) into the
temp folder and the POS must be started with it preloaded:  LD_PRELOAD=<that file> bash start-pos.sh
Mono also never raises SerialPort.DataReceived, so the POS does not read the scale's frames by
itself; the frames are there for the code's own handler (port_DataReceived) to read.

    python3 stubs/Devices/serial-devices.py [--dir POS-folder] [--led COM1] [--scale COM2]
        [--protocol 1|2] [--bank COM3]
"""
import argparse
import os
import select
import signal
import subprocess
import sys
import tempfile
import termios
import time
import tty

HERE = os.path.dirname(os.path.abspath(__file__))
LED_TYPES = {"0": "清屏", "1": "单价", "2": "总计", "3": "收款", "4": "找零"}


def open_port(folder, name):
    """A raw pseudo-terminal; its POS-side end is linked as folder/name."""
    master, slave = os.openpty()
    tty.setraw(master)
    tty.setraw(slave)
    os.set_blocking(master, False)
    link = os.path.join(folder, name)
    if os.path.islink(link) or os.path.exists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    return master, slave, link


def scale_frame(weight, protocol):
    if protocol == 1:
        return ("%.3f\r\n" % weight).encode()
    return ("S%7.3fkg\r\n" % weight).encode()


def led_show(buf):
    """Prints each complete display command in buf; returns what is left."""
    while True:
        i = buf.find(b"\x1b")
        if i < 0:
            return b""
        buf = buf[i:]
        if buf[1:2] == b"s":
            j = 2
            while j < len(buf) and buf[j:j + 1].isdigit():
                j += 1
            if j == len(buf):
                return buf
            kind = buf[2:j].decode()
            print("LED  %s" % LED_TYPES.get(kind, kind), flush=True)
            buf = buf[j:]
        elif buf[1:3] == b"QA":
            end = buf.find(b"\r")
            if end < 0:
                return buf
            print("LED  显示: %s" % buf[3:end].decode("gbk", "replace"), flush=True)
            buf = buf[end + 1:]
        elif len(buf) < 3:
            return buf
        else:
            buf = buf[1:]


def main():
    ap = argparse.ArgumentParser(description="Stand-in serial devices for the POS.")
    ap.add_argument("--dir", default=os.path.join(HERE, "..", "..", "POS", "bin", "Debug"),
                    help="the POS's working folder (where it opens COMn)")
    ap.add_argument("--led", default="COM1")
    ap.add_argument("--scale", default="COM2")
    ap.add_argument("--protocol", type=int, choices=(1, 2), default=2)
    ap.add_argument("--bank", default="COM3")
    args = ap.parse_args()

    source = os.path.join(HERE, "ptyserial.c")
    shim = os.path.join(tempfile.gettempdir(), "ptyserial.so")
    if not os.path.exists(shim) or os.path.getmtime(shim) < os.path.getmtime(source):
        subprocess.check_call(["gcc", "-shared", "-fPIC", "-o", shim, source, "-ldl"])
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))

    folder = os.path.abspath(args.dir)
    led = open_port(folder, args.led)
    scale = open_port(folder, args.scale)
    bank = open_port(folder, args.bank)
    print("LED display on %s, scale (protocol %d) on %s, bank terminal on %s" % (led[2], args.protocol, scale[2], bank[2]))
    print("start the POS with: LD_PRELOAD=%s" % shim)
    print("type a weight in kg and Enter to weigh, 0 to empty the pan; Ctrl-C stops", flush=True)

    weight = 0.0
    led_buf = b""
    bank_buf = b""
    next_frame = 0.0
    stdin_open = True
    try:
        while True:
            watch = [led[0], bank[0], scale[0]] + ([sys.stdin] if stdin_open else [])
            ready, _, _ = select.select(watch, [], [], 0.1)
            if led[0] in ready:
                led_buf = led_show(led_buf + os.read(led[0], 4096))
            if scale[0] in ready:
                os.read(scale[0], 4096)
            if bank[0] in ready:
                bank_buf += os.read(bank[0], 4096)
                while b"\n" in bank_buf:
                    line, bank_buf = bank_buf.split(b"\n", 1)
                    print("BANK 请求: %s" % line.decode("gbk", "replace").strip(), flush=True)
                    os.write(bank[0], "05拒绝交易\r\n".encode("gbk"))
                    print("BANK 应答: 05拒绝交易", flush=True)
            if stdin_open and sys.stdin in ready:
                line = sys.stdin.readline()
                if not line:
                    stdin_open = False
                    continue
                try:
                    weight = float(line.strip())
                    print("SCALE %.3f kg" % weight, flush=True)
                except ValueError:
                    print("not a weight: %r" % line.strip(), flush=True)
            if time.time() >= next_frame:
                try:
                    os.write(scale[0], scale_frame(weight, args.protocol))
                except BlockingIOError:
                    # Nobody reads the port: the old frames are dropped, as a UART overruns.
                    termios.tcflush(scale[1], termios.TCIFLUSH)
                next_frame = time.time() + 0.5
    except KeyboardInterrupt:
        pass
    finally:
        for _, _, link in (led, scale, bank):
            if os.path.islink(link):
                os.remove(link)


if __name__ == "__main__":
    main()
