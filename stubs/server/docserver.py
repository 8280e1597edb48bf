#!/usr/bin/env python3
"""Stand-in for the document server the program talks to: login (SessionManager), document
types (ValidatorManager.Get) and document submission (Uploader).

Usage: docserver.py [port] [--store DIR]   (port also from env DOCSERVER_PORT, default 4600)
Users come from users.json and document types from doctypes.json beside this file; each accepted
submission is kept in the store folder (default: submitted/ beside this file) as <id>.pdf and
<id>.json.
"""
import email.parser
import email.policy
import json
import os
import re
import secrets
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))


def load(name):
    with open(os.path.join(HERE, name), encoding="utf-8") as f:
        return json.load(f)


USERS = {u["UserName"]: u for u in load("users.json")["Users"]}
DOCTYPES = load("doctypes.json")
TOKENS = {}  # access token -> user name


def content_types():
    """Content type Id -> (display name of each field, names of its required fields)."""
    result = {}
    for doc in DOCTYPES["Data"]:
        defs = {f["Name"]: f for f in doc["FieldDefs"]}
        for ct in doc["ContentTypes"]:
            names = [f["Name"] for f in ct["Fields"] if f["Name"] in defs]
            required = [n for n in names if defs[n]["Required"]]
            required += [f["Name"] for f in ct["RequireFields"] if f["Name"] in names and f["Name"] not in required]
            result[ct["Id"]] = ({n: defs[n]["DisplayName"] for n in names}, required)
    return result


CONTENT_TYPES = content_types()


def parse_multipart(content_type, body):
    """Form part name -> (filename or None, bytes)."""
    message = email.parser.BytesParser(policy=email.policy.HTTP).parsebytes(
        b"Content-Type: " + content_type.encode("latin-1") + b"\r\n\r\n" + body)
    parts = {}
    for part in message.iter_parts() if message.is_multipart() else []:
        name = part.get_param("name", header="content-disposition")
        if name:
            parts[name] = (part.get_filename(), part.get_payload(decode=True) or b"")
    return parts


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, status, obj):
        self.note = obj.get("Message", "") if status != 200 else ""
        data = json.dumps(obj, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def user(self):
        match = re.match(r"Bearer\s+(\S+)", self.headers.get("Authorization") or "")
        return TOKENS.get(match.group(1)) if match else None

    def do_POST(self):
        path = self.path.split("?")[0]
        if path == "/edoc/ums/Account/login":
            self.login()
        elif path == "/edoc/DOC/UScan/SubmitEDoc":
            self.submit()
        else:
            self.body()
            self.answer(404, {"Message": "Không tìm thấy " + path})

    def do_GET(self):
        if self.path.split("?")[0] != "/edoc/DOC/UScan/GetEDocTypes":
            self.answer(404, {"Message": "Không tìm thấy " + self.path})
        elif self.user() is None:
            self.answer(401, {"Message": "Chưa đăng nhập"})
        else:
            self.answer(200, {"Data": DOCTYPES["Data"]})

    def login(self):
        try:
            request = json.loads(self.body().decode("utf-8"))
        except ValueError:
            request = {}
        user = USERS.get(request.get("userName"))
        if user is None or user["Password"] != request.get("password"):
            self.answer(401, {"Message": "Sai tên đăng nhập hoặc mật khẩu"})
            return
        token = secrets.token_hex(24)
        TOKENS[token] = user["UserName"]
        profile = {k: v for k, v in user.items() if k != "Password"}
        profile["AccessToken"] = token
        self.answer(200, profile)

    def submit(self):
        data = self.body()
        user = self.user()
        if user is None:
            self.answer(401, {"Message": "Chưa đăng nhập"})
            return
        parts = parse_multipart(self.headers.get("Content-Type") or "", data)
        filename, pdf = parts.get("file", (None, b""))
        validator_id = parts.get("ValidatorId", (None, b""))[1].decode("utf-8").strip()
        try:
            fields = json.loads(parts.get("Fields", (None, b"[]"))[1].decode("utf-8"))
            values = {f["Name"]: f.get("Value") for f in fields}
        except (ValueError, TypeError, KeyError):
            self.answer(400, {"Message": "Fields không hợp lệ"})
            return
        if not pdf.startswith(b"%PDF"):
            self.answer(400, {"Message": "Tệp gửi lên không phải PDF"})
            return
        if validator_id not in CONTENT_TYPES:
            self.answer(400, {"Message": "Không rõ loại văn bản: " + validator_id})
            return
        display, required = CONTENT_TYPES[validator_id]
        missing = [n for n in required if not (values.get(n) or "").strip()]
        if missing:
            names = ", ".join("%s (%s)" % (display[n], n) for n in missing)
            self.answer(400, {"Message": "Thiếu trường bắt buộc: " + names})
            return
        stem = re.sub(r"[^\w.-]", "_", os.path.splitext(os.path.basename(filename or "document"))[0])
        doc_id = "%s-%s-%s" % (time.strftime("%Y%m%d%H%M%S"), secrets.token_hex(3), stem)
        with open(os.path.join(STORE, doc_id + ".pdf"), "wb") as f:
            f.write(pdf)
        record = {"Id": doc_id, "FileName": filename, "ValidatorId": validator_id, "Fields": fields,
                  "UserName": user, "Received": time.strftime("%Y-%m-%dT%H:%M:%S")}
        with open(os.path.join(STORE, doc_id + ".json"), "w", encoding="utf-8") as f:
            json.dump(record, f, ensure_ascii=False, indent=1)
        self.answer(200, {"Id": doc_id, "Message": "Đã nhận văn bản"})

    def log_request(self, code="-", size="-"):
        self.log_message('"%s" %s %s', self.requestline, code, getattr(self, "note", ""))

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (time.strftime("%H:%M:%S"), fmt % args))


if __name__ == "__main__":
    args = sys.argv[1:]
    STORE = os.path.join(HERE, "submitted")
    if "--store" in args:
        i = args.index("--store")
        STORE = args[i + 1]
        del args[i:i + 2]
    os.makedirs(STORE, exist_ok=True)
    port = int(args[0] if args else os.environ.get("DOCSERVER_PORT", 4600))
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    sys.stderr.write("docserver on http://127.0.0.1:%d, store %s\n" % (port, STORE))
    server.serve_forever()
