#!/usr/bin/env python3
"""Stand-in for the SelvoRia portal web service that the older client (Form1) calls:
servers/getServers.php and windows/verify.php below the client's PortalUrl setting.

Serves on 127.0.0.1, on the port given as the first argument or one the OS picks, and prints
"http://127.0.0.1:<port>/vpn/" (the value for PortalUrl) as its first line.
Data: data/servers.json (the server list) and data/accounts.json (who may sign in).
- GET  .../servers/getServers.php: one "name,host" line a server.
- POST .../windows/verify.php?username=<email> with body password=<password>: the account's
  vpnPassword for a known email and password, else "0" (one character: the client keeps what
  was typed).
"""
import json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

DATA = os.path.join(os.path.dirname(os.path.realpath(__file__)), 'data')


def load(name):
    with open(os.path.join(DATA, name), encoding='utf-8') as f:
        return json.load(f)


class Portal(BaseHTTPRequestHandler):
    def answer(self, text):
        body = text.encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        if urlsplit(self.path).path.endswith('/servers/getServers.php'):
            self.answer(''.join('%s,%s\n' % (s['name'], s['host']) for s in load('servers.json')))
        else:
            self.send_error(404)

    def do_POST(self):
        url = urlsplit(self.path)
        if not url.path.endswith('/windows/verify.php'):
            return self.send_error(404)
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('utf-8')
        user = parse_qs(url.query).get('username', [''])[0]
        password = parse_qs(body).get('password', [''])[0]
        match = [a for a in load('accounts.json') if a['email'] == user and a['password'] == password]
        self.answer((match[0]['vpnPassword'] if match else '0') + '\n')

    def log_message(self, *args):
        pass


if __name__ == '__main__':
    server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 0), Portal)
    print('http://127.0.0.1:%d/vpn/' % server.server_port, flush=True)
    server.serve_forever()
