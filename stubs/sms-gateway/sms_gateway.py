#!/usr/bin/env python3
"""Stand-in for the SMS gateway that CommonFunctions.SendSMS calls (the real one can't be had here).
It takes the same GET request (api.php?send_sms&username=&password=&numbers=&sender=&message=) on 127.0.0.1,
answers with the gateway's numeric codes that SendSMS maps (1 wrong user name, 2 wrong password, 4 no numbers,
5 no message, 3 sent), and appends each accepted message as a JSON line to the messages file.
usage: sms_gateway.py PORT USERNAME PASSWORD MESSAGES_FILE"""
import json, sys, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

port, user, password, messages = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]


class Gateway(BaseHTTPRequestHandler):
    def do_GET(self):
        q = {k: v[0] for k, v in parse_qs(urlparse(self.path).query, keep_blank_values=True).items()}
        if q.get('username') != user:
            code = 1
        elif q.get('password') != password:
            code = 2
        elif not q.get('numbers'):
            code = 4
        elif not q.get('message'):
            code = 5
        else:
            code = 3
            with open(messages, 'a', encoding='utf-8') as f:
                f.write(json.dumps({'time': time.strftime('%Y-%m-%d %H:%M:%S'), 'numbers': q['numbers'],
                                    'sender': q.get('sender', ''), 'message': q['message']}, ensure_ascii=False) + '\n')
        body = str(code).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


ThreadingHTTPServer(('127.0.0.1', port), Gateway).serve_forever()
