#!/usr/bin/env python3
"""Stand-in for the AI goods-recognition engine the POS talks to on this machine: the HTTP
service on 127.0.0.1:17339 (AI type 2, frmGoodsAIList / frmSetupCzlAi) and the TCP service on
127.0.0.1:9999 (AI type 1, one JSON line per command). There is no camera and no image model:
the engine keeps what the POS sends it (activation, config, camera choice, crop area, and the
goods the cashier confirms: /prediction-feedback-name, TCP command 12) and predicts from that,
the goods confirmed most often first (the latest first among equals), as many as the config's
model.activityDomainSize allows. /reset-dynamic-mapping forgets the confirmed goods; /save
writes the state to a file (aiengine-state.json in the temp folder), which is read again at start.

    python3 stubs/AIEngine/aiengine.py [--http 17339] [--tcp 9999] [--state FILE]
"""
import argparse
import hashlib
import json
import os
import socketserver
import tempfile
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ARGS = None
LOCK = threading.RLock()
STATE = {
    "deviceId": None,
    "config": {
        "model": {"activityDomainSize": 10, "logarithmActivityDomain": True},
        "camera": {"name": "", "widescreen": False, "active": False},
        "imageCrop": {"points": []},
        "sync": {"mode": "grouping"},
    },
    "feedback": [],   # [code, name, count, last time], one entry per good
}
LOG = []


def log(text):
    with LOCK:
        LOG.append(time.strftime("%Y-%m-%d %H:%M:%S ") + text)
        del LOG[:-500]
    print(text, flush=True)


def learn(code, name):
    with LOCK:
        for entry in STATE["feedback"]:
            if entry[0] == code:
                entry[1] = name or entry[1]
                entry[2] += 1
                entry[3] = time.time()
                return
        STATE["feedback"].append([code, name, 1, time.time()])


def predict():
    """The confirmed goods, most often first, at most activityDomainSize of them."""
    with LOCK:
        size = int(STATE["config"].get("model", {}).get("activityDomainSize", 10) or 10)
        ranked = sorted(STATE["feedback"], key=lambda e: (-e[2], -e[3]))
        return [(e[0], e[1]) for e in ranked[:size]]


def save():
    with LOCK:
        with open(ARGS.state, "w", encoding="utf-8") as f:
            json.dump(STATE, f, ensure_ascii=False)


class Http(BaseHTTPRequestHandler):
    def answer(self, status, body=None):
        data = b"" if body is None else (body if isinstance(body, bytes) else json.dumps(body, ensure_ascii=False).encode("utf-8"))
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8" if isinstance(body, bytes) else "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if data:
            self.wfile.write(data)

    def read_json(self):
        n = int(self.headers.get("Content-Length") or 0)
        raw = self.rfile.read(n) if n else b""
        try:
            return json.loads(raw.decode("utf-8")) if raw.strip() else None
        except ValueError:
            return None

    def log_message(self, fmt, *args):
        log("%s %s" % (self.command, self.path))

    def do_GET(self):
        path = self.path.split("?")[0]
        if path == "/status":
            self.answer(200, {"system": {"running": True, "registered": STATE["deviceId"] is not None}})
        elif path == "/config":
            self.answer(200, STATE["config"])
        elif path == "/register":
            self.answer(200, {"deviceId": STATE["deviceId"]})
        elif path == "/predict-product-names":
            self.answer(200, {"products": ["%s,%s" % p for p in predict()]})
        elif path == "/config/cameras":
            self.answer(200, [])
        elif path == "/camera-images":
            self.answer(404, {"error": "no camera"})
        elif path == "/logs":
            with LOCK:
                text = "\r\n".join(LOG)
            self.answer(200, text.encode("utf-8"))
        elif path == "/reset-dynamic-mapping":
            with LOCK:
                STATE["feedback"] = []
            self.answer(204)
        else:
            self.answer(404, {"error": "unknown " + path})

    def do_POST(self):
        path = self.path.split("?")[0]
        body = self.read_json()
        if path == "/register":
            passphrase = (body or {}).get("passphrase") or ""
            with LOCK:
                STATE["deviceId"] = ("AI-" + hashlib.sha1(passphrase.encode("utf-8")).hexdigest()[:12]) if passphrase else None
            self.answer(200, {"deviceId": STATE["deviceId"]})
        elif path in ("/update-config", "/update-classifier"):
            self.answer(204 if STATE["deviceId"] else 403)
        elif path == "/config" and isinstance(body, dict):
            with LOCK:
                STATE["config"] = body
            self.answer(200, STATE["config"])
        elif path == "/config/image-crop" and isinstance(body, dict):
            with LOCK:
                STATE["config"]["imageCrop"] = body
            self.answer(204)
        elif path == "/config/sync-config" and isinstance(body, dict):
            with LOCK:
                STATE["config"]["sync"] = body
            self.answer(204)
        elif path == "/config/camera-config" and isinstance(body, dict):
            with LOCK:
                STATE["config"]["camera"] = body
            self.answer(204)
        elif path == "/prediction-feedback-name" and isinstance(body, dict):
            code, _, name = str(body.get("feedback") or "").partition(",")
            if not code:
                self.answer(400, {"error": "no feedback"})
                return
            learn(code, name)
            log("feedback %s %s" % (code, name))
            self.answer(204)
        elif path == "/save":
            save()
            self.answer(204)
        else:
            self.answer(400, {"error": "bad request " + path})


class Tcp(socketserver.StreamRequestHandler):
    """AI type 1: {"PID":"BZAICLIEND","CMD":"21"} asks for a prediction (answered as
    {"data1": picture file, "data3": [{"code": ...}]}); CMD 12 with DATA1 code and DATA2 name
    marks a good as sold, and gets no answer."""

    def handle(self):
        for raw in self.rfile:
            try:
                cmd = json.loads(raw.decode("gbk"))
            except ValueError:
                continue
            log("tcp %s" % cmd)
            if cmd.get("CMD") == "12" and cmd.get("DATA1"):
                learn(str(cmd["DATA1"]), str(cmd.get("DATA2") or ""))
            elif cmd.get("CMD") == "21":
                reply = {"data1": "", "data3": [{"code": c, "name": n} for c, n in predict()]}
                self.wfile.write(json.dumps(reply, ensure_ascii=False).encode("utf-8"))
                self.wfile.flush()


def main():
    ap = argparse.ArgumentParser(description="Stand-in AI recognition engine for the POS.")
    ap.add_argument("--http", type=int, default=17339)
    ap.add_argument("--tcp", type=int, default=9999)
    ap.add_argument("--state", default=os.path.join(tempfile.gettempdir(), "aiengine-state.json"))
    global ARGS
    ARGS = args = ap.parse_args()
    if os.path.exists(args.state):
        with open(args.state, encoding="utf-8") as f:
            STATE.update(json.load(f))
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    ThreadingHTTPServer.allow_reuse_address = True
    tcp = socketserver.ThreadingTCPServer(("127.0.0.1", args.tcp), Tcp)
    tcp.daemon_threads = True
    threading.Thread(target=tcp.serve_forever, daemon=True).start()
    http = ThreadingHTTPServer(("127.0.0.1", args.http), Http)
    log("AI engine stand-in on http://127.0.0.1:%d and tcp 127.0.0.1:%d" % (args.http, args.tcp))
    try:
        http.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
