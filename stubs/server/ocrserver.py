#!/usr/bin/env python3
"""Stand-in for the text-recognition service (the container DockerManager runs and
OcrExtension.GetOcrFields posts a page image to).

Usage: ocrserver.py [port]   (default 5000; any POST path, multipart part "file" holds the image)
Reads the image with Debian's tesseract (tsv output, Vietnamese too when tesseract-ocr-vie is
installed), and answers each text "FieldName: value" (one a line, or side by side) as
{"FieldName": {"content": "value", "loc": [left, top, right, bottom]}} in the image's pixels;
an image tesseract cannot read gets {"err": "..."}.
"""
import email.parser
import email.policy
import json
import re
import subprocess
import sys
import tempfile
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

FIELD_LINE = re.compile(r"^([A-Za-z][A-Za-z0-9_]*)\s*:\s*(.*)$")
NEXT_FIELD = re.compile(r"^[A-Z][A-Za-z0-9_]*:$")


def languages():
    langs = subprocess.run(["tesseract", "--list-langs"], capture_output=True, text=True).stdout.split()
    return ["-l", "vie+eng"] if "vie" in langs else []


def recognise(image):
    """Field name -> {"content", "loc"} from the lines tesseract reads in the image bytes."""
    with tempfile.NamedTemporaryFile(suffix=".img") as f:
        f.write(image)
        f.flush()
        run = subprocess.run(["tesseract", f.name, "-"] + LANGS + ["tsv"], capture_output=True)
    if run.returncode != 0:
        return {"err": run.stderr.decode("utf-8", "replace").strip() or "tesseract failed"}
    lines = {}  # (page, block, paragraph, line) -> [(word, left, top, right, bottom)]
    for row in run.stdout.decode("utf-8", "replace").splitlines()[1:]:
        cols = row.split("\t")
        if len(cols) == 12 and cols[0] == "5" and cols[11].strip():
            left, top, width, height = (int(c) for c in cols[6:10])
            lines.setdefault(tuple(cols[1:5]), []).append((cols[11].strip(), left, top, left + width, top + height))
    fields = {}
    for words in lines.values():
        # A line may hold several fields side by side: each "Name:" word starts a new one.
        starts = [i for i, w in enumerate(words) if i == 0 or NEXT_FIELD.match(w[0])] + [len(words)]
        for first, end in zip(starts, starts[1:]):
            part = words[first:end]
            match = FIELD_LINE.match(" ".join(w[0] for w in part))
            if match and match.group(1) not in fields:
                loc = [min(w[1] for w in part), min(w[2] for w in part), max(w[3] for w in part), max(w[4] for w in part)]
                fields[match.group(1)] = {"content": match.group(2).strip(), "loc": loc}
    return fields


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        message = email.parser.BytesParser(policy=email.policy.HTTP).parsebytes(
            b"Content-Type: " + (self.headers.get("Content-Type") or "").encode("latin-1") + b"\r\n\r\n" + body)
        image = None
        for part in message.iter_parts() if message.is_multipart() else []:
            if part.get_param("name", header="content-disposition") == "file":
                image = part.get_payload(decode=True)
        answer = recognise(image) if image else {"err": "no image in part 'file'"}
        self.note = str(answer.get("err", "")).replace("\n", " | ") or "%d fields" % len(answer)
        data = json.dumps(answer, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_request(self, code="-", size="-"):
        self.log_message('"%s" %s %s', self.requestline, code, getattr(self, "note", ""))

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (time.strftime("%H:%M:%S"), fmt % args))


if __name__ == "__main__":
    LANGS = languages()
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 5000
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    sys.stderr.write("ocrserver on http://127.0.0.1:%d, tesseract %s\n" % (port, " ".join(LANGS) or "eng"))
    server.serve_forever()
