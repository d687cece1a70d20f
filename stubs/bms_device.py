#!/usr/bin/env python3
"""bms_device.py - stand-in for the BMS board (battery management system) on the serial line.

Sits on one end of a socat pty pair and answers the program's Modbus RTU requests as the board
would: 0x03 reads, 0x10 writes (echo of start and count), exceptions [adr, code|0x80, exc, crc].
The register map is computed from a small JSON state file (see stubs/device-state.json and the
README); writes are kept in memory over the computed map. Python 3 standard library only.

  python3 stubs/bms_device.py --tty /tmp/bms-dev --state stubs/device-state.json \
      [--log FILE] [--peer /dev/ttyUSB0]

--peer is the program's end of the pair: it is opened without ever being read, only to log the
baud rate the program has set on it (Linux ptys keep the speed set with tcsetattr).
Log: one line per frame, "<time> <RX|TX|DROP> <baud> <hex bytes>"; event lines start with "#".
"""
import argparse, datetime as dt, fcntl, json, os, random, select, struct, sys, termios, time, tty

CHARS = b"AB21CDE3FGH4IJ5KLM8N6OPQ7RSTU9VWXY"          # FrmIndex.chars
CRC_TABLE = (0x0000, 0xCC01, 0xD801, 0x1400, 0xF001, 0x3C00, 0x2800, 0xE401,
             0xA001, 0x6C00, 0x7800, 0xB401, 0x5000, 0x9C01, 0x8801, 0x4400)
BOOT = 0x8000
# Parameter defaults (raw register values), consistent with src/File/XML/ParamRange.xml; every
# one survives the program's read scaling, its range/decimal check and its write scaling.
PARAMS = {1024: 365, 1025: 340, 1026: 280, 1027: 25, 1028: 3000, 1029: 50000, 1030: 60000,
          1031: 12, 1032: 10000, 1033: 5000, 1034: 300, 1035: 34, 1036: 30, 1037: 300,
          1038: 500, 1039: 6, 1040: 0xFFFF, 1041: 0xFFFF, 1042: 55, 1043: 60, 1044: 5, 1045: 50,
          1046: 6, 1047: 1, 1048: 10, 1049: 1, 1050: 2, 1051: 1, 1052: 2, 1053: 1, 1054: 200,
          1055: 100, 1056: 50, 1057: 800, 1058: 750, 1059: 700, 1060: 500, 1061: 1000,
          1062: 1000, 1063: 800, 1064: 600, 1065: 550, 1066: 500, 1067: 600, 1068: 550,
          1069: 600, 1070: -50, 1071: 650, 1072: -200, 1073: 450, 1074: 550, 1075: 0xFFFF,
          1076: 0xFFFF, 1077: 0xFFFF, 1078: 0xFFFF, 1079: 0xFFFF, 1080: 5, 1081: 60, 1082: 370,
          1083: 3, 1084: 3, 1085: 3, 1086: 20, 1087: 60, 1088: 60, 1089: 300, 1090: 300}
COMMANDS = {(0, 0xAAAA): "sleep", (0, 0xBBBB): "start with lock current", (8, 0xAAAA): "test mode",
            (8, 0x4A4A): "vibration test on", (8, 0x4B4B): "vibration test off"}
SPEEDS = {getattr(termios, n): int(n[1:]) for n in dir(termios) if n[:1] == "B" and n[1:].isdigit()}
TCGETS2, BOTHER = 0x802C542A, 0o10000


def crc16(data):
    """PubicMethod.GetCRC16_Calc: nibble table, low nibble first."""
    c = 0xFFFF
    for b in data:
        c = CRC_TABLE[(b ^ c) & 0xF] ^ (c >> 4)
        c = CRC_TABLE[((b >> 4) ^ c) & 0xF] ^ (c >> 4)
    return c


def frame(body):
    c = crc16(body)
    return bytes(body) + bytes((c & 0xFF, c >> 8))


def jiami(data, key):
    """PubicMethod.JiaMi: xor key1, swap nibbles, invert."""
    k1 = ((key >> 8) ^ (~key & 0xFF)) & 0xFF
    out = bytearray()
    for b in data:
        o = (b ^ k1) & 0xFF
        out.append(~(((o >> 4) | (o << 4)) & 0xFF) & 0xFF)
    return bytes(out)


def s16(v):
    return max(-32768, min(32767, int(round(v)))) & 0xFFFF


def u16(v):
    return max(0, min(0xFFFF, int(round(v))))


def u32(v):
    return max(0, min(0xFFFFFFFF, int(round(v))))


def t10(c):
    return 0x8000 if c is None else s16(c * 10)


def ascii_regs(text):
    b = str(text or "").encode("ascii", "replace")[:20].ljust(20, b" ")
    return [(b[i] << 8) | b[i + 1] for i in range(0, 20, 2)]


def time_regs(t):
    b = (t.year - 2000) & 0xFF, t.month, t.day, t.hour, t.minute, t.second
    return [(b[0] << 8) | b[1], (b[2] << 8) | b[3], (b[4] << 8) | b[5]]


class Modbus(Exception):
    pass


class Device:
    """One board address: the state it is computed from plus what the program wrote."""

    def __init__(self, addr):
        self.addr, self.s = addr, {}
        self.overlay = {}          # register -> value as written (survives state reloads)
        self.caps = None           # written capacities, raw 0.01 Ah (remaining, full, design)
        self.clock_offset = 0.0    # device clock = host time + offset
        self.erased = None         # history_rows of the state when history was erased
        self.boot = {"len": 0, "img": bytearray(), "name": b""}

    # --- computed map -------------------------------------------------------------------
    def capacities(self):
        if self.caps:
            return list(self.caps)
        s = self.s
        return [u32(s.get(k, 0) * 100) for k in ("remaining_ah", "full_ah", "design_ah")]

    def history_count(self):
        n = int(self.s.get("history_rows", 0))
        return 0 if self.erased is not None and self.erased == n else n

    def history_start(self):
        return dt.datetime.strptime(self.s.get("history_start", "2024-05-06 07:00:00"), "%Y-%m-%d %H:%M:%S")

    def computed(self):
        s, m = self.s, {}
        cells = [int(round(v)) for v in s.get("cells_mv", [])][:128]
        temps = [float(t) for t in s.get("temps_c", [])][:32]
        status, cur = int(s.get("status", 0)), float(s.get("current_a", 0))
        if status & 0x04 or not -327.68 <= cur <= 327.67:
            status |= 0x04
            m[128] = s16(cur * 10)
        else:
            m[128] = s16(cur * 100)
        volt = s.get("voltage_v")
        m[129] = u16((sum(cells) / 1000.0 if volt is None else volt) * 100)
        m[130], m[131] = u16(s.get("soc", 0)), u16(s.get("soh", 100))
        caps = self.capacities()
        big = any(c > 0xFFFE for c in caps)
        for i, c in enumerate(caps):
            m[132 + i] = m[50 + i] = 0xFFFF if big else c
            m[250 + 2 * i] = m[63 + 2 * i] = c >> 16
            m[251 + 2 * i] = m[64 + 2 * i] = c & 0xFFFF
        m[135] = self.overlay.get(33, u16(s.get("cycles", 0)))
        for r, k in zip(range(136, 142), ("status", "warning", "protection", "fault", "system_status", "function_switch")):
            m[r] = int(s.get(k, 0)) & 0xFFFF
        m[136] = status & 0xFFFF
        m[142] = m[143] = m[144] = m[153] = m[154] = 0
        m[145], m[146], m[147] = len(cells), max(cells, default=0), min(cells, default=0)
        m[148], m[149], m[150] = len(temps), s16(max(temps, default=0) * 10), s16(min(temps, default=0) * 10)
        m[151], m[152] = t10(s.get("mos_temp_c")), t10(s.get("ambient_temp_c"))
        for i in range(128):
            m[155 + i if i < 32 else 224 + i] = u16(cells[i]) if i < len(cells) else 0xFFFF
        for i in range(32):
            m[187 + i if i < 8 else 344 + i] = s16(temps[i] * 10) if i < len(temps) else 0
        for r in range(195, 220):                    # 200-207 balance words, the rest reserved
            m[r] = 0
        for c in s.get("balancing_cells", []):
            if 1 <= c <= 128:
                m[200 + (c - 1) // 16] |= 1 << ((c - 1) % 16)
        for base, key in ((220, "version"), (230, "sn"), (240, "pack_sn")):
            for i, v in enumerate(ascii_regs(s.get(key))):
                m[base + i] = v
        # manual registers
        for r in (0, 6, 7, 8, 10, 11, 12, 13, 14) + tuple(range(20, 38)):
            m[r] = 0
        m[30], m[31], m[32], m[33], m[34], m[35] = 0xAAAA, 500, 0xAAAA, m[135], 0xAAAA, len(cells)
        start, rows = self.history_start(), max(self.history_count(), 1)
        m.update(zip(range(53, 59), time_regs(start) + time_regs(start + dt.timedelta(minutes=rows - 1))))
        m[59] = 60
        now = dt.datetime.fromtimestamp(time.time() + self.clock_offset)
        m.update(zip((60, 61, 62), time_regs(now)))
        for i, ip in enumerate(s.get("network", ["192.168.1.100", "255.255.255.0", "192.168.1.1", "8.8.8.8"])):
            o = [int(x) & 0xFF for x in ip.split(".")]
            m[70 + 2 * i], m[71 + 2 * i] = (o[0] << 8) | o[1], (o[2] << 8) | o[3]
        m[80], m[81] = 3, 50
        m.update((r, v & 0xFFFF) for r, v in PARAMS.items())
        m[1094], m[1095] = 0, self.addr
        return m

    def history_row(self, n):
        s, t = self.s, self.history_start() + dt.timedelta(minutes=n)
        cells = [int(round(v)) + (n + i) % 3 - 1 for i, v in enumerate(s.get("cells_mv", [])[:32])]
        temps = [float(x) + 0.1 * (n % 4) for x in s.get("temps_c", [])[:8]]
        rem, full, _ = self.capacities()
        volt = s.get("voltage_v")
        volt = (sum(s.get("cells_mv", [])) / 1000.0 if volt is None else volt) + 0.01 * (n % 3)
        words = [s16(float(s.get("current_a", 0)) * 100 + 10 * (n % 5)), u16(volt * 100),
                 u16(max(rem - n, 0)), u16(full), u16(s.get("cycles", 0))]
        b = bytearray(((t.year - 2000) & 0xFF, t.month, t.day, t.hour, t.minute, t.second))
        for w in words:
            b += w.to_bytes(2, "big")
        for k in ("warning", "protection", "fault", "system_status", "function_switch"):
            b += (int(s.get(k, 0)) & 0xFFFF).to_bytes(2, "big")
        for w in (len(cells), max(cells, default=0), min(cells, default=0), len(temps),
                  s16(max(temps, default=0) * 10), s16(min(temps, default=0) * 10),
                  t10(s.get("mos_temp_c")), t10(s.get("ambient_temp_c"))):
            b += (w & 0xFFFF).to_bytes(2, "big")
        for i in range(32):
            b += (u16(cells[i]) if i < len(cells) else 0xFFFF).to_bytes(2, "big")
        for i in range(8):
            b += (s16(temps[i] * 10) if i < len(temps) else 0).to_bytes(2, "big")
        b += bytes(128 - len(b))                       # 122 bytes used, 6 spare to 64 registers
        return [(b[i] << 8) | b[i + 1] for i in range(0, 128, 2)]

    # --- requests ---------------------------------------------------------------------------
    def read(self, start, count, knobs):
        if start >= 2001 and start < BOOT:           # history: 2001+n is row n
            n = start - 2001
            if count > 64:
                raise Modbus(2)
            if n >= self.history_count():
                raise Modbus(6)
            return self.history_row(n)[:count]
        m, out = self.computed(), []
        if start <= 105 and start + count > 100:     # handshake: a new key and password each time
            key = random.randint(1, 0xFFFF)
            pw = bytes(random.choice(CHARS) for _ in range(10))
            if knobs.get("bad_handshake"):
                pw = bytes(random.choice(b"abcz#0@!~") for _ in range(10))
            enc = jiami(pw, key)
            m[100] = key
            m.update((101 + i, (enc[2 * i] << 8) | enc[2 * i + 1]) for i in range(5))
        for r in range(start, start + count):
            if r in self.overlay:
                out.append(self.overlay[r])
            elif r in m:
                out.append(m[r])
            else:
                raise Modbus(2)
        return out

    def write(self, start, vals, knobs, state_dir, log):
        if start >= BOOT:
            return self.bootloader(start, vals, knobs, state_dir, log)
        m = self.computed()
        if any(r not in m for r in range(start, start + len(vals))):
            raise Modbus(2)
        if start <= 62 and start + len(vals) > 60:  # clock: the written time is read back, advancing
            regs = [m[60], m[61], m[62]]
            for i, v in enumerate(vals):
                if 60 <= start + i <= 62:
                    regs[start + i - 60] = v
            b = b"".join(r.to_bytes(2, "big") for r in regs)
            try:
                t = dt.datetime(2000 + b[0], b[1], b[2], b[3], b[4], b[5])
            except ValueError:
                raise Modbus(3)
            self.clock_offset = t.timestamp() - time.time()
        caps = self.capacities()
        for i, v in enumerate(vals):
            r = start + i
            if 50 <= r <= 52:
                caps[r - 50] = v
            elif 63 <= r <= 68:
                j, hi = (r - 63) // 2, (r - 63) % 2 == 0
                caps[j] = (v << 16) | (caps[j] & 0xFFFF) if hi else (caps[j] & 0xFFFF0000) | v
            elif not (60 <= r <= 62 or 100 <= r <= 105):
                self.overlay[r] = v
            if (r, v) in COMMANDS:
                log("# command: " + COMMANDS[(r, v)])
        if (start <= 52 and start + len(vals) > 50) or (start <= 68 and start + len(vals) > 63):
            self.caps = caps
        if self.overlay.get(6) == 0xAAAA and start <= 6 < start + len(vals):
            for r in PARAMS:
                self.overlay.pop(r, None)
            log("# parameters reset to defaults")
        if self.overlay.get(7) == 0xAAAA and start <= 7 < start + len(vals):
            self.erased = int(self.s.get("history_rows", 0))
            log("# history erased")

    def bootloader(self, start, vals, knobs, state_dir, log):
        data = b"".join(v.to_bytes(2, "big") for v in vals)
        bt = self.boot
        if (start, len(vals)) == (BOOT, 11) and data[:2] == b"\xAA\x55":
            if knobs.get("boot_step1_exception"):
                raise Modbus(int(knobs["boot_step1_exception"]))
            bt["name"] = data[2:22]
        elif (start, len(vals)) == (BOOT + 0x0B, 1) and data == b"\xAA\x55":
            bt["img"], bt["len"] = bytearray(), 0
        elif (start, len(vals)) == (BOOT + 0x0B, 1) and data == b"\x55\xAA":
            img = bytes(bt["img"][:bt["len"]]).ljust(bt["len"], b"\xFF")
            path = os.path.join(state_dir, knobs.get("image_out") or "image_out")
            with open(path, "wb") as f:
                f.write(img)
            log("# image %r: %d bytes written to %s" % (bt["name"].decode("ascii", "replace").strip(), len(img), path))
        elif (start, len(vals)) == (BOOT + 0x0C, 2):
            bt["len"] = int.from_bytes(data, "big")
        elif (start, len(vals)) == (BOOT + 0x0E, 66):
            off = int.from_bytes(data[:4], "big")
            img = bt["img"]
            if len(img) < off + 128:
                img.extend(b"\xFF" * (off + 128 - len(img)))
            img[off:off + 128] = data[4:]
        else:
            raise Modbus(2)


class Stand:
    def __init__(self, args):
        self.args, self.devices, self.state, self.mtime = args, {}, {}, None
        self.out = open(args.log, "a", buffering=1) if args.log else sys.stdout
        self.peer_fd = None
        self.reload()

    def log(self, text):
        self.out.write("%s %s\n" % (dt.datetime.now().strftime("%Y-%m-%d %H:%M:%S.%f")[:-3], text))
        self.out.flush()

    def baud(self):
        try:
            if self.peer_fd is None and self.args.peer:
                self.peer_fd = os.open(self.args.peer, os.O_RDONLY | os.O_NOCTTY | os.O_NONBLOCK)
            if self.peer_fd is None:
                return "?"
            speed = termios.tcgetattr(self.peer_fd)[5]
            if speed == BOTHER:                      # a custom rate (see stubs/ptyshim.c)
                return struct.unpack("4IB19s2I", fcntl.ioctl(self.peer_fd, TCGETS2, bytes(44)))[-1]
            return SPEEDS.get(speed, "?")
        except OSError:
            if self.peer_fd is not None:
                os.close(self.peer_fd)
            self.peer_fd = None
            return "?"

    def frame_log(self, direction, data):
        self.log("%s %s %s" % (direction, self.baud(), data.hex(" ").upper()))

    def reload(self):
        try:
            mtime = os.stat(self.args.state).st_mtime_ns
            if mtime == self.mtime:
                return
            with open(self.args.state, encoding="utf-8") as f:
                state = json.load(f)
        except (OSError, ValueError) as e:
            if self.mtime is None:
                sys.exit("bms_device: cannot read state %s: %s" % (self.args.state, e))
            return
        if state.get("generation") != self.state.get("generation"):
            self.devices = {}                        # a new generation forgets what was written
        self.state, self.mtime = state, mtime
        for d in state.get("devices", []):
            dev = self.devices.setdefault(int(d["address"]), Device(int(d["address"])))
            dev.s = d
            if dev.erased is not None and dev.erased != int(d.get("history_rows", 0)):
                dev.erased = None
        self.active = {int(d["address"]) for d in state.get("devices", [])}
        self.log("# state loaded: addresses %s" % sorted(self.active))

    def knobs(self):
        k = dict(self.state.get("knobs", {}))
        k.setdefault("image_out", self.state.get("image_out"))
        return k

    def handle(self, fd, req):
        self.reload()
        adr, fc, start, count = req[0], req[1], (req[2] << 8) | req[3], (req[4] << 8) | req[5]
        if adr not in self.active:
            return
        dev, knobs = self.devices[adr], self.knobs()
        lo, hi = knobs.get("knob_registers") or (0, 0xFFFF)
        try:
            if knobs.get("exception") and lo <= start <= hi:
                raise Modbus(int(knobs["exception"]))
            if fc == 0x03:
                if not 1 <= count <= 125:
                    raise Modbus(3)
                vals = dev.read(start, count, knobs)
                reply = frame(bytes((adr, 3, 2 * count)) + b"".join(v.to_bytes(2, "big") for v in vals))
            else:
                if not 1 <= count <= 123 or req[6] != 2 * count:
                    raise Modbus(3)
                vals = [(req[7 + 2 * i] << 8) | req[8 + 2 * i] for i in range(count)]
                dev.write(start, vals, knobs, os.path.dirname(os.path.abspath(self.args.state)), self.log)
                reply = frame(req[:6])
        except Modbus as e:
            reply = frame(bytes((adr, fc | 0x80, e.args[0])))
        self.send(fd, reply, start, knobs)

    def send(self, fd, reply, start, k):
        lo, hi = k.get("knob_registers") or (0, 0xFFFF)
        if not lo <= start <= hi:
            k = {}
        if k.get("silent"):
            return
        if k.get("reply_address") is not None:
            reply = frame(bytes((int(k["reply_address"]),)) + reply[1:-2])
        if k.get("corrupt_crc"):
            reply = reply[:-1] + bytes((reply[-1] ^ 0x5A,))
        if k.get("delay_ms"):
            time.sleep(k["delay_ms"] / 1000.0)
        self.frame_log("TX", reply)
        if k.get("split_reply_ms"):
            half = len(reply) // 2
            os.write(fd, reply[:half])
            time.sleep(k["split_reply_ms"] / 1000.0)
            os.write(fd, reply[half:])
        else:
            os.write(fd, reply)

    def run(self):
        fd = os.open(self.args.tty, os.O_RDWR | os.O_NOCTTY)
        tty.setraw(fd)
        self.baud()                                  # holds the program's end open from the start
        buf, junk, since = bytearray(), bytearray(), time.monotonic()
        last = since                                 # when bytes last arrived
        while True:
            if select.select([fd], [], [], 0.05)[0]:
                try:
                    data = os.read(fd, 4096)
                except OSError:
                    time.sleep(0.05)
                    continue
                last = time.monotonic()
                if not buf:
                    since = last
                buf += data
            else:
                self.reload()
            while buf:
                need = frame_len(buf)
                if need == 0 or need > len(buf):         # incomplete: wait a little for the rest
                    if time.monotonic() - since < 0.3:
                        break
                    need = -1
                if need > 0 and crc16(buf[:need - 2]) == buf[need - 2] | (buf[need - 1] << 8):
                    if junk:
                        self.frame_log("DROP", bytes(junk))
                        junk.clear()
                    req = bytes(buf[:need])
                    del buf[:need]
                    since = last
                    self.frame_log("RX", req)
                    self.handle(fd, req)
                else:
                    junk.append(buf.pop(0))
                    since = last
            if junk and not buf:
                self.frame_log("DROP", bytes(junk))
                junk.clear()


def frame_len(buf):
    """Length of the request starting buf: 0 = too short to tell, -1 = no request starts here."""
    if len(buf) < 2:
        return 0
    if buf[1] == 0x03:
        return 8
    if buf[1] == 0x10:
        return 9 + buf[6] if len(buf) >= 7 else 0
    return -1


def main():
    p = argparse.ArgumentParser(description="BMS board stand-in (Modbus RTU over a pty)")
    p.add_argument("--tty", required=True, help="the device's end of the pty pair")
    p.add_argument("--state", required=True, help="JSON state file (re-read when it changes)")
    p.add_argument("--log", help="append one line per frame here (default: stdout)")
    p.add_argument("--peer", help="the program's end of the pair, only to read its baud rate")
    Stand(p.parse_args()).run()


if __name__ == "__main__":
    main()
