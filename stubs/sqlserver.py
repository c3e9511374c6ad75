# Stand-in for SQL Server: listens on localhost:1433, speaks just the TDS that
# Mono's SqlClient sends, and runs every query in SQLite, loaded from argv[1].
import socket, sqlite3, struct, sys, threading

db = sqlite3.connect(':memory:', check_same_thread=False)
db.executescript(open(sys.argv[1]).read())
DONE = b'\xfd' + bytes(12)

def text(s):
    return s.encode('utf-16le')

def answer(kind, data):
    if kind == 0x12:
        return bytes.fromhex('01000600 01ff02')
    if kind == 0x10:
        return bytes.fromhex('ad0a00 01 74000004 00 0b000000') + DONE
    rows = db.execute(data[struct.unpack('<I', data[:4])[0]:].decode('utf-16le'))
    out = b'\x81' + struct.pack('<H', len(rows.description))
    for c in rows.description:
        out += bytes.fromhex('00000000 0100 e7 401f 0904d00034') + bytes([len(c[0])]) + text(c[0])
    for row in rows:
        out += b'\xd1'
        for v in row:
            out += b'\xff\xff' if v is None else struct.pack('<H', len(text(str(v)))) + text(str(v))
    return out + DONE

def serve(c):
    f = c.makefile('rb')
    while h := f.read(8):
        out = answer(h[0], f.read(struct.unpack('>H', h[2:4])[0] - 8))
        c.sendall(struct.pack('>BBH4x', 4, 1, len(out) + 8) + out)

server = socket.create_server(('localhost', 1433))
while True:
    threading.Thread(target=serve, args=(server.accept()[0],)).start()
