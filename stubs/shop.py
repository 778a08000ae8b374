#!/usr/bin/python3
"""Stand-in for the print shop's web server and FTP server, which can't be had here.

HTTP (at "http" of the data file, where the program's serverUrl points):
  /tools/uploaderLogin?cn&pw&machine      the login answer (JSON) of the customer whose md5 password is pw,
                                          or {"loged": false}
  /tools/uploaderSend?cn&pw&ftp&origFilename&filename&pid[&pUrl]
                                          checks the customer and that filename has arrived in his FTP
                                          folder, records the upload in uploads.log; answers OK or the fault
  /public/software/24uploader/dotaz.php?cn&q&machine
                                          records the question in questions.log; answers OK
  /advert.png                             the advert image
FTP (at "ftp" of the data file, by pyftpdlib): one account a customer, user ftp_nick, password ftp_pass + sul,
each into its own folder ftp/<ftp_nick>.

Records and FTP folders go to $SHOP_ROOT (default <temp>/24shop), one JSON object a line in the logs.
Usage: /usr/bin/python3 stubs/shop.py [--data FILE] [--no-ftp]   (--no-ftp: the FTP server is down)
"""
import argparse, hashlib, json, os, tempfile, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

HERE = os.path.dirname(os.path.abspath(__file__))
args = argparse.ArgumentParser()
args.add_argument('--data', default=os.path.join(HERE, 'shop.json'))
args.add_argument('--no-ftp', action='store_true')
args = args.parse_args()
with open(args.data, encoding='utf-8') as f:
    DATA = json.load(f)
ROOT = os.environ.get('SHOP_ROOT') or os.path.join(tempfile.gettempdir(), '24shop')
HTTP = 'http://' + DATA['http'] + '/'


def folder(c):
    return os.path.join(ROOT, 'ftp', c['ftp_nick'])


def customer(q):
    for c in DATA['customers']:
        if c['cn'] == q.get('cn') and hashlib.md5(c['password'].encode()).hexdigest() == q.get('pw'):
            return c


def record(log, entry):
    with open(os.path.join(ROOT, log), 'a', encoding='utf-8') as f:
        f.write(json.dumps(entry, ensure_ascii=False) + '\n')


def login(q):
    c = customer(q)
    if not c:
        return {'loged': False}
    return {'loged': True, 'cn': c['cn'], 'pw': q['pw'], 'subversion': DATA['subversion'],
            'ftp_url': DATA['ftp'], 'ftp_nick': c['ftp_nick'], 'ftp_pass': c['ftp_pass'], 'pid': c['pid'],
            'choice': DATA['products'], 'advert': HTTP + 'advert.png', 'advert_url': DATA['advert_url'],
            'system_start_url': HTTP + 'start'}


def send(q):
    c = customer(q)
    if not c or q.get('ftp') != c['ftp_pass'] or q.get('pid') != c['pid']:
        return 'ERROR: unknown customer'
    if not os.path.isfile(os.path.join(folder(c), os.path.basename(q.get('filename', '')))):
        return 'ERROR: file not found'
    record('uploads.log', {'cn': c['cn'], 'file': q['filename'], 'origFilename': q.get('origFilename'),
                           'product': q.get('pUrl')})
    return 'OK'


def question(q):
    record('questions.log', {'cn': q.get('cn'), 'q': q.get('q'), 'machine': q.get('machine')})
    return 'OK'


class Handler(BaseHTTPRequestHandler):
    routes = {'/tools/uploaderLogin': lambda q: json.dumps(login(q)), '/tools/uploaderSend': send,
              '/public/software/24uploader/dotaz.php': question}

    def do_GET(self):
        url = urlparse(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        if url.path in self.routes:
            self.answer(self.routes[url.path](q).encode('utf-8'), 'text/plain; charset=utf-8')
        elif url.path == '/advert.png':
            with open(os.path.join(HERE, 'advert.png'), 'rb') as f:
                self.answer(f.read(), 'image/png')
        else:
            self.send_error(404)

    def answer(self, body, kind):
        self.send_response(200)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def ftp():
    from pyftpdlib.authorizers import DummyAuthorizer
    from pyftpdlib.handlers import FTPHandler
    from pyftpdlib.servers import FTPServer
    auth = DummyAuthorizer()
    for c in DATA['customers']:
        os.makedirs(folder(c), exist_ok=True)
        auth.add_user(c['ftp_nick'], c['ftp_pass'] + DATA['sul'], folder(c), perm='elradfmw')
    handler = type('Handler', (FTPHandler,), {'authorizer': auth})
    host, port = DATA['ftp'].split(':')
    return FTPServer((host, int(port)), handler)


if __name__ == '__main__':
    os.makedirs(ROOT, exist_ok=True)
    host, port = DATA['http'].split(':')
    web = ThreadingHTTPServer((host, int(port)), Handler)
    if not args.no_ftp:
        threading.Thread(target=ftp().serve_forever, daemon=True).start()
    print('shop stand-in at ' + HTTP + (' (FTP down)' if args.no_ftp else ', FTP at ' + DATA['ftp']), flush=True)
    web.serve_forever()
