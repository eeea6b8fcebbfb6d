#!/usr/bin/env python3
"""Stand-in for the policy distribution httpd (the real server is not available here).

Answers the admin window's POSTs at http://localhost:80/daltedor-traventy/<endpoint>/
in Shift_JIS, computing every reply from the state kept in the data folder:
  update_log.tsv   the update log the devices report, one tab-separated record a line
                   (append lines to it to simulate reports)
  session_count    the maximum session count
  upload/          the distributed file, stored under its own name
  account          if present, the user and password lines an upload must send
Usage: python3 stubs/httpd_stub.py --data DIR   (port 80 needs root)
"""
import argparse, datetime, os, re, shutil, socket, threading, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ENC = "shift_jis"


class Handler(BaseHTTPRequestHandler):
	def do_POST(self):
		body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
		m = re.fullmatch(r"/daltedor-traventy/(\w+)/?", self.path)
		action = getattr(self, "on_" + m.group(1), None) if m else None
		if action is None:
			self.send_error(404)
			return
		data = action(body).encode(ENC)
		self.send_response(200)
		self.send_header("Content-Type", "text/plain; charset=Shift_JIS")
		self.send_header("Content-Length", str(len(data)))
		self.end_headers()
		self.wfile.write(data)

	def path_of(self, name):
		return os.path.join(self.server.data, name)

	def records(self):
		if not os.path.exists(self.path_of("update_log.tsv")):
			return []
		with open(self.path_of("update_log.tsv"), encoding="utf-8") as f:
			return [l.rstrip("\r\n") for l in f if l.strip()]

	def stored(self):
		names = os.listdir(self.path_of("upload"))
		return os.path.join(self.path_of("upload"), names[0]) if names else None

	def on_get_update_log(self, body):
		records = self.records()
		return "".join(r + "\r\n" for r in records) if records else "Empty"

	def on_remove_update_log(self, body):
		count = len(self.records())
		open(self.path_of("update_log.tsv"), "w").close()
		return "更新履歴を%d件消去しました。" % count

	def on_get_session_count(self, body):
		with open(self.path_of("session_count")) as f:
			return f.read().strip()

	def on_set_session_count(self, body):
		value = urllib.parse.parse_qs(body.decode(ENC)).get("session_count", [""])[0]
		if not value.isdigit() or int(value) < 1:
			return "Error: session_count must be a whole number from 1"
		with open(self.path_of("session_count"), "w") as f:
			f.write(str(int(value)))
		return "Success"

	def on_upload(self, body):
		boundary = self.headers.get_param("boundary")
		if not boundary:
			return "Error: no boundary"
		parts = [part.partition(b"\r\n\r\n") for part in body.split(b"--" + boundary.encode())[1:-1]]
		sent = b"".join(content[:-2] + b"\n" for head, _, content in parts if re.search(rb'name="(user|pass)"$', head))
		if os.path.exists(self.path_of("account")) and sent != open(self.path_of("account"), "rb").read():
			return "Error: wrong user or password"
		for head, _, content in parts:
			name = re.search(rb'filename="([^"]*)"', head)
			if b'name="exe_file"' in head and name and name.group(1):
				shutil.rmtree(self.path_of("upload"))
				os.mkdir(self.path_of("upload"))
				with open(os.path.join(self.path_of("upload"), os.path.basename(name.group(1).decode(ENC))), "wb") as f:
					f.write(content[:-2])  # the CRLF before the next delimiter
				return "Success"
		return "Error: no exe_file part"

	def on_discard(self, body):
		path = self.stored()
		if path is None:
			return "Empty"
		os.remove(path)
		return "Success"

	def on_get_configure(self, body):
		path = self.stored()
		if path is None:
			return "Empty"
		when = datetime.datetime.fromtimestamp(os.path.getmtime(path)).strftime("%Y/%m/%d %H:%M:%S")
		return "%s\r\n%d\r\n%s" % (os.path.basename(path), os.path.getsize(path), when)


class Server(ThreadingHTTPServer):
	def __init__(self, address, family, data):
		self.address_family = family
		self.data = data
		super().__init__(address, Handler)


def main():
	parser = argparse.ArgumentParser()
	parser.add_argument("--data", required=True, help="folder that keeps the server's state")
	args = parser.parse_args()
	os.makedirs(os.path.join(args.data, "upload"), exist_ok=True)
	if not os.path.exists(os.path.join(args.data, "session_count")):
		with open(os.path.join(args.data, "session_count"), "w") as f:
			f.write("10")
	# localhost may resolve to either loopback address
	servers = [Server(("127.0.0.1", 80), socket.AF_INET, args.data)]
	if socket.has_ipv6:
		try:
			servers.append(Server(("::1", 80), socket.AF_INET6, args.data))
		except OSError:
			pass
	for s in servers[1:]:
		threading.Thread(target=s.serve_forever, daemon=True).start()
	servers[0].serve_forever()


if __name__ == "__main__":
	main()
