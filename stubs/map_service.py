#!/usr/bin/env python3
"""Stand-in map service for the library's geocoding (Lib/Geocoding), Python 3 standard library only.

Answers the four requests the two providers send, computed from the address table
map_addresses.json beside this file (or --addresses):
  Azure Maps  GET /search/address/json?countrySet=..&query=..&subscription-key=..        (forward)
              GET /search/address/reverse/json?query=lat,lon&subscription-key=..         (reverse)
              GET /search/address/xml?api-version=1.0&query=..&subscription-key=..       (forward, XML)
  Google      GET /maps/api/geocode/json?address=..&key=..                               (forward)
              GET /maps/api/geocode/json?latlng=lat,lng&key=..                            (reverse)
A forward query matches an entry when its first comma part is the entry's street line
("106 Main St") or name, and the entry's city or postal code is another part; Azure keeps only
entries in countrySet (the XML search: whose country code is the query's last part, as
BingAddressHelper sends "addressLine,city,state,postalCode,US"), Google prefers entries whose country is named in the query. A reverse
query takes the nearest entry within 50 m. An entry with "services": ["google"] is known only to
Google. As the real services do, a request without a key is refused: Azure with HTTP 401,
Google with status REQUEST_DENIED; an unknown address gives Azure's empty result list (in XML a
document with no position) and Google's ZERO_RESULTS.

Run: python3 stubs/map_service.py [--host 127.0.0.1] [--port 8092] [--addresses FILE]
"""
import argparse
import json
import math
import os
import re
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

ADDRESSES = []


def norm(text):
    return re.sub(r"\s+", " ", text or "").strip().lower()


def street_line(entry):
    return f"{entry['street_number']} {entry['street_name']}"


def known_to(entry, service):
    return service in entry.get("services", ["azure", "google"])


def forward_matches(query, service):
    parts = [norm(p) for p in query.split(",") if norm(p)]
    if not parts:
        return []
    return [e for e in ADDRESSES if known_to(e, service)
            and parts[0] in (norm(street_line(e)), norm(e.get("name")))
            and (norm(e["city"]) in parts[1:] or norm(e["postal_code"]) in parts[1:])]


def nearest(latlon, service, radius_m=50.0):
    try:
        lat, lon = (float(x) for x in latlon.split(","))
    except ValueError:
        return None
    best, best_d = None, radius_m
    for e in ADDRESSES:
        if not known_to(e, service):
            continue
        p1, p2 = math.radians(lat), math.radians(e["lat"])
        a = (math.sin((p2 - p1) / 2) ** 2
             + math.cos(p1) * math.cos(p2) * math.sin(math.radians(e["lon"] - lon) / 2) ** 2)
        d = 2 * 6371000 * math.asin(math.sqrt(a))
        if d <= best_d:
            best, best_d = e, d
    return best


def azure_address(e):
    return {"streetNumber": e["street_number"], "streetName": e["street_name"],
            "streetNameAndNumber": street_line(e), "municipalitySubdivision": e["neighborhood"],
            "municipality": e["city"], "countrySecondarySubdivision": e["county"],
            "countrySubdivision": e["state_code"], "countrySubdivisionName": e["state"],
            "postalCode": e["postal_code"], "extendedPostalCode": e["postal_code"],
            "countryCode": e["country_code"], "country": e["country"],
            "countryCodeISO3": e["country_code3"],
            "freeformAddress": f"{street_line(e)}, {e['city']}, {e['state_code']} {e['postal_code']}"}


def google_result(e):
    def comp(long_name, short_name, *types):
        return {"long_name": long_name, "short_name": short_name, "types": list(types)}
    return {"address_components": [
                comp(e["street_number"], e["street_number"], "street_number"),
                comp(e["street_name"], e["street_name"], "route"),
                comp(e["neighborhood"], e["neighborhood"], "neighborhood", "political"),
                comp(e["city"], e["city"], "locality", "political"),
                comp(e["county"], e["county"], "administrative_area_level_2", "political"),
                comp(e["state"], e["state_code"], "administrative_area_level_1", "political"),
                comp(e["country"], e["country_code"], "country", "political"),
                comp(e["postal_code"], e["postal_code"], "postal_code")],
            "formatted_address": f"{street_line(e)}, {e['city']}, {e['state_code']} {e['postal_code']}, {e['country']}",
            "geometry": {"location": {"lat": e["lat"], "lng": e["lon"]}, "location_type": "ROOFTOP"},
            "types": ["street_address"]}


def azure_forward(q):
    query = q.get("query", "")
    country_set = [c for c in q.get("countrySet", "").upper().split(",") if c]
    found = [e for e in forward_matches(query, "azure")
             if not country_set or e["country_code"] in country_set]
    results = [{"type": "Point Address", "score": 1.0, "address": azure_address(e),
                "position": {"lat": e["lat"], "lon": e["lon"]}} for e in found]
    return 200, {"summary": {"query": query, "queryType": "NON_NEAR", "numResults": len(results),
                             "offset": 0, "totalResults": len(results)},
                 "results": results}


def azure_xml(q):
    query = q.get("query", "")
    country = query.split(",")[-1].strip().upper()
    found = [e for e in forward_matches(query, "azure") if e["country_code"] == country]
    root = ET.Element("searchAddressResponse")
    ET.SubElement(ET.SubElement(root, "summary"), "numResults").text = str(len(found))
    results = ET.SubElement(root, "results")
    for e in found:
        result = ET.SubElement(results, "result")
        address = ET.SubElement(result, "address")
        for name, value in azure_address(e).items():
            ET.SubElement(address, name).text = value
        position = ET.SubElement(result, "position")
        ET.SubElement(position, "lat").text = str(e["lat"])
        ET.SubElement(position, "lon").text = str(e["lon"])
    return 200, root


def azure_reverse(q):
    e = nearest(q.get("query", ""), "azure")
    addresses = [{"address": azure_address(e), "position": f"{e['lat']},{e['lon']}"}] if e else []
    return 200, {"summary": {"numResults": len(addresses)}, "addresses": addresses}


def google(q):
    if "latlng" in q:
        e = nearest(q["latlng"], "google")
        if e and q.get("location_type", "ROOFTOP") != "ROOFTOP":
            e = None
        found = [e] if e else []
    else:
        found = forward_matches(q.get("address", ""), "google")
        parts = [norm(p) for p in q.get("address", "").split(",")]
        found.sort(key=lambda e: norm(e["country"]) not in parts)
    if not found:
        return 200, {"results": [], "status": "ZERO_RESULTS"}
    return 200, {"results": [google_result(e) for e in found], "status": "OK"}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query).items()}
        if url.path in ("/search/address/json", "/search/address/reverse/json", "/search/address/xml"):
            if not q.get("subscription-key"):
                status, body = 401, {"error": {"code": "401 Unauthorized",
                                               "message": "Missing subscription key."}}
            elif url.path == "/search/address/xml":
                status, body = azure_xml(q)
            else:
                status, body = (azure_forward if url.path == "/search/address/json" else azure_reverse)(q)
            count = len(body.findall("results/result")) if isinstance(body, ET.Element) else \
                len(body.get("results", body.get("addresses", [])))
        elif url.path == "/maps/api/geocode/json":
            if not q.get("key"):
                status, body = 200, {"error_message": "You must use an API key to authenticate each request.",
                                     "results": [], "status": "REQUEST_DENIED"}
            else:
                status, body = google(q)
            count = f"{len(body['results'])} {body['status']}"
        else:
            status, body, count = 404, {"error": {"code": "NotFound", "message": url.path}}, 0
        self.log_message("%s -> %s, results: %s", url.path, status, count)
        xml = isinstance(body, ET.Element)
        data = ET.tostring(body, encoding="utf-8") if xml else json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ("application/xml" if xml else "application/json") + "; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    ap = argparse.ArgumentParser(description="Stand-in map service (Azure Maps and Google geocoding)")
    ap.add_argument("--host", default="127.0.0.1")
    ap.add_argument("--port", type=int, default=8092)
    ap.add_argument("--addresses", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "map_addresses.json"))
    args = ap.parse_args()
    with open(args.addresses, encoding="utf-8") as f:
        ADDRESSES.extend(json.load(f))
    server = ThreadingHTTPServer((args.host, args.port), Handler)
    print(f"map stand-in on http://{args.host}:{args.port} with {len(ADDRESSES)} addresses", file=sys.stderr, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
