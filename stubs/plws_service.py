#!/usr/bin/env python3
"""Stand-in for the company's PLWS data web service (the server behind the PSWS.PLWS SOAP client).

Written for this project from the client's attributes in src/PSWS; it is not the real service.
Python 3 standard library only. Serves SOAP 1.1, document/literal, wrapped, namespace
http://www.quanelor.com, dispatched on the SOAPAction header, on 127.0.0.1:8091 (any path).

Wire format (that of stubs/WSSoapCompression.cs): Content-Type text/xml; the request body is the
whole envelope gzipped and the reply is gzipped the same way. Operations whose client method
carries [WSCompression] must arrive gzipped; LookupManufacturerID's client method does not carry
it, so that operation also takes a plain request and then answers plain.

Operations (only those the library calls):
  SaveLogRecord (one-way, HTTP 202): appends each record as one JSON line
      {"logMessage", "processID", "processExternalIPAddress", "idGUID", "received"} to
      <data dir>/log_records.jsonl.
  LookupManufacturerID: the id of a manufacturer name; a name not seen before gets the next id
      (1, 2, ...); names compare trimmed and case-insensitively. Kept in <data dir>/manufacturers.json.
  AddMessageToCrawlerV6Queue / GetMessageFromCrawlerV6Queue: a first-in first-out queue in memory;
      an empty queue answers no message (the result element is left out, so the client gets null).

Usage: python3 stubs/plws_service.py [--port 8091] [--data-dir /tmp/plws-stub]
"""
import argparse
import collections
import datetime
import gzip
import json
import os
import threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

SOAP_NS = "http://schemas.xmlsoap.org/soap/envelope/"
NS = "http://www.quanelor.com"
COMPRESSED_OPS = {"SaveLogRecord", "AddMessageToCrawlerV6Queue", "GetMessageFromCrawlerV6Queue"}


class Fault(Exception):
    pass


class Store:
    def __init__(self, data_dir):
        os.makedirs(data_dir, exist_ok=True)
        self.log_path = os.path.join(data_dir, "log_records.jsonl")
        self.man_path = os.path.join(data_dir, "manufacturers.json")
        self.lock = threading.Lock()
        self.queue = collections.deque()
        self.manufacturers = {}
        if os.path.exists(self.man_path):
            with open(self.man_path, encoding="utf-8") as f:
                self.manufacturers = json.load(f)

    def save_log_record(self, p):
        record = {k: p.get(k) for k in ("logMessage", "processID", "processExternalIPAddress", "idGUID")}
        record["received"] = datetime.datetime.now().isoformat(timespec="seconds")
        with self.lock, open(self.log_path, "a", encoding="utf-8") as f:
            f.write(json.dumps(record) + "\n")
        return None

    def lookup_manufacturer_id(self, p):
        name = (p.get("manufacturerName") or "").strip()
        if not name:
            raise Fault("manufacturerName is empty")
        key = name.casefold()
        with self.lock:
            if key not in self.manufacturers:
                self.manufacturers[key] = len(self.manufacturers) + 1
                with open(self.man_path, "w", encoding="utf-8") as f:
                    json.dump(self.manufacturers, f)
            return str(self.manufacturers[key])

    def add_message(self, p):
        with self.lock:
            self.queue.append(p.get("body") or "")
        return "true"

    def get_message(self, p):
        with self.lock:
            return self.queue.popleft() if self.queue else None


def envelope(inner):
    return ('<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="%s" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" '
            'xmlns:xsd="http://www.w3.org/2001/XMLSchema"><soap:Body>%s</soap:Body></soap:Envelope>'
            % (SOAP_NS, inner)).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    store = None

    def do_POST(self):
        raw = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        gzipped = raw[:2] == b"\x1f\x8b"
        op = (self.headers.get("SOAPAction") or "").strip('"').rsplit("/", 1)[-1]
        try:
            if op in COMPRESSED_OPS and not gzipped:
                raise Fault("%s expects a gzipped request (WSCompression)" % op)
            actions = {
                "SaveLogRecord": self.store.save_log_record,
                "LookupManufacturerID": self.store.lookup_manufacturer_id,
                "AddMessageToCrawlerV6Queue": self.store.add_message,
                "GetMessageFromCrawlerV6Queue": self.store.get_message,
            }
            if op not in actions:
                raise Fault("Unknown SOAPAction: %s" % self.headers.get("SOAPAction"))
            body = gzip.decompress(raw) if gzipped else raw
            result = actions[op](self.read_params(body, op))
        except Fault as e:
            return self.reply(500, envelope("<soap:Fault><faultcode>soap:Client</faultcode>"
                                            "<faultstring>%s</faultstring><detail /></soap:Fault>" % escape(str(e))), gzipped)
        self.log_message("%s (%s)", op, "gzip" if gzipped else "plain")
        if op == "SaveLogRecord":
            return self.reply(202, b"", False)
        inner = "" if result is None else "<%sResult>%s</%sResult>" % (op, escape(result), op)
        self.reply(200, envelope('<%sResponse xmlns="%s">%s</%sResponse>' % (op, NS, inner, op)), gzipped)

    def read_params(self, body, op):
        try:
            root = ET.fromstring(body)
        except ET.ParseError as e:
            raise Fault("Malformed request: %s" % e)
        element = root.find("{%s}Body/{%s}%s" % (SOAP_NS, NS, op))
        if element is None:
            raise Fault("No {%s}%s element in the SOAP body" % (NS, op))
        return {child.tag.split("}")[-1]: child.text for child in element}

    def reply(self, status, data, gzipped):
        if gzipped and data:
            data = gzip.compress(data)
        self.send_response(status)
        if data:
            self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    parser = argparse.ArgumentParser(description="PLWS stand-in service")
    parser.add_argument("--port", type=int, default=8091)
    parser.add_argument("--data-dir", default=os.environ.get("PLWS_STUB_DIR", "/tmp/plws-stub"))
    args = parser.parse_args()
    Handler.store = Store(args.data_dir)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("PLWS stand-in on http://127.0.0.1:%d/PLWS.asmx, data in %s" % (args.port, args.data_dir), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
