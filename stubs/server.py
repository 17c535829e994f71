# Stand-in for the program's server, on 127.0.0.1:5080: answers the service info and checks the login password from server.json.
import json, os
from http.server import BaseHTTPRequestHandler, HTTPServer

data = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'server.json')))


class Handler(BaseHTTPRequestHandler):
    def reply(self, body):
        raw = json.dumps(body).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(raw)))
        self.end_headers()
        self.wfile.write(raw)

    def do_GET(self):
        if self.path != '/serviceinfo':
            return self.send_error(404)
        self.reply({'Success': True, 'Result': {'Welcome': data['Welcome'], 'Slogan': data['Slogan']}})

    def do_POST(self):
        if self.path != '/login':
            return self.send_error(404)
        body = json.loads(self.rfile.read(int(self.headers['Content-Length'])))
        self.reply({'Success': body.get('Password') == data['Password']})


HTTPServer(('127.0.0.1', 5080), Handler).serve_forever()
