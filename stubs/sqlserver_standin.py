#!/usr/bin/env python3
"""Stand-in for Microsoft SQL Server, which is not on these machines.

A small TDS server on 127.0.0.1 that speaks what Mono's System.Data.SqlClient sends:
PRELOGIN (answered without encryption), LOGIN7 with the SQL Server logins given on the
command line, SQL batches and RPC calls of sp_executesql. Databases live in memory and are
filled at start from a seed script of T-SQL batches split by GO. Module text is kept as SQL
Server 2005 and later keep it: an encrypted module's text is RC4 over its UTF-16LE text,
keyed with SHA-1(family_guid + object_id + subobjid). Only the statements that the program
sends are answered; any other statement is an error.

    python3 stubs/sqlserver_standin.py --port 14330 --login sa:Passw0rd --seed stubs/seed.sql
"""
import argparse
import hashlib
import random
import re
import socketserver
import struct
import threading
import uuid

VERSION = "Microsoft SQL Server 2019 (stand-in) - 15.0.2000.5"
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
NAME = r"(?:\[[^\]]+\]|\w+)(?:\.(?:\[[^\]]+\]|\w+))?"


class SqlError(Exception):
    def __init__(self, number, message):
        super().__init__(message)
        self.number = number


def rc4(key, data):
    s = list(range(256))
    j = 0
    for i in range(256):
        j = (j + s[i] + key[i % len(key)]) % 256
        s[i], s[j] = s[j], s[i]
    i = j = 0
    out = bytearray()
    for byte in data:
        i = (i + 1) % 256
        j = (j + s[i]) % 256
        s[i], s[j] = s[j], s[i]
        out.append(byte ^ s[(s[i] + s[j]) % 256])
    return bytes(out)


def unquote(name):
    part = re.findall(r"\[([^\]]+)\]|(\w+)", name)[-1]
    return part[0] or part[1]


class Module:
    def __init__(self, db, name, kind, parent, text, encrypted):
        self.object_id = db.new_object_id()
        self.name, self.type, self.parent = name, kind, parent
        self.subobjid = 1 if kind == "P" else 0
        key = hashlib.sha1(db.family_guid.bytes_le + struct.pack("<iH", self.object_id, self.subobjid)).digest()
        plain = text.encode("utf-16-le")
        self.imageval = rc4(key, plain) if encrypted else plain
        self.encrypted = encrypted


class Database:
    def __init__(self, name):
        self.name, self.family_guid = name, uuid.uuid4()
        self.tables, self.modules = set(), []

    def new_object_id(self):
        used = {m.object_id for m in self.modules}
        while True:
            candidate = random.randint(1000000, 2 ** 31 - 1)
            if candidate not in used:
                return candidate

    def find(self, name, database_trigger):
        for module in self.modules:
            if module.name.lower() == name.lower() and (module.parent == "DATABASE") == database_trigger:
                return module
        return None


class Server:
    def __init__(self):
        self.databases = {"master": Database("master")}
        self.lock = threading.Lock()
        self.statements = [
            (r"SELECT @@VERSION", self.version),
            (r"SELECT name FROM sys\.databases", self.database_names),
            (r"SELECT o\.name, v\.subobjid FROM sys\.objects o INNER JOIN sys\.sql_modules m ON m\.object_id = o\.object_id "
             r"INNER JOIN sys\.sysobjvalues v ON v\.objid = o\.object_id AND v\.valclass = 1 "
             r"WHERE o\.type = @p_strType AND m\.definition IS NULL", self.encrypted_objects),
            (r"SELECT t\.name FROM sys\.triggers t INNER JOIN sys\.sql_modules m ON m\.object_id = t\.object_id "
             r"WHERE t\.parent_class = 0 AND m\.definition IS NULL", self.encrypted_database_triggers),
            (r"SELECT OBJECT_ID\(@p_strObjectName\)", self.object_id),
            (r"SELECT object_id FROM sys\.triggers WHERE parent_class = 0 AND name = @p_strObjectName", self.database_trigger_id),
            (r"SELECT v\.imageval FROM sys\.sysobjvalues v INNER JOIN sys\.sql_modules m ON m\.object_id = v\.objid "
             r"WHERE v\.objid = @p_intObjectId AND v\.valclass = 1 AND v\.subobjid = @p_intNumber AND m\.definition IS NULL", self.imageval),
            (r"SELECT family_guid FROM sys\.database_recovery_status WHERE database_id = DB_ID\(\)", self.family_guid),
            (r"CREATE DATABASE (?P<name>%s)" % NAME, self.create_database),
            (r"USE (?P<name>%s)" % NAME, self.use),
            (r"CREATE TABLE (?P<name>%s)\s*\(.*" % NAME, self.create_table),
            (r"CREATE (?P<kind>PROC|PROCEDURE|FUNCTION|VIEW|TRIGGER) (?P<name>%s)\b.*" % NAME, self.create_module),
            (r"DROP (?P<kind>PROCEDURE|FUNCTION|VIEW|TRIGGER) (?P<name>%s)(?P<db> ON DATABASE)?" % NAME, self.drop_module),
        ]

    def execute(self, session, text, params):
        """Runs one statement; returns (columns, rows) for a result set, or None."""
        flat = " ".join(re.sub(r"--[^\n]*", "", text).split()).rstrip(";")
        for pattern, handler in self.statements:
            match = re.fullmatch(pattern, flat, re.IGNORECASE | re.DOTALL)
            if match:
                with self.lock:
                    return handler(session, match, text, {k.lower(): v for k, v in params.items()})
        raise SqlError(102, "Incorrect syntax near '%s'." % flat[:40])

    def version(self, session, match, text, params):
        return [""], [(VERSION,)]

    def database_names(self, session, match, text, params):
        return ["name"], [(name,) for name in self.databases]

    def encrypted_objects(self, session, match, text, params):
        db = self.databases[session.database]
        rows = [(m.name, m.subobjid) for m in db.modules
                if m.type == params["@p_strtype"] and m.encrypted and m.parent != "DATABASE"]
        return ["name", "subobjid"], rows

    def encrypted_database_triggers(self, session, match, text, params):
        db = self.databases[session.database]
        return ["name"], [(m.name,) for m in db.modules if m.parent == "DATABASE" and m.encrypted]

    def object_id(self, session, match, text, params):
        module = self.databases[session.database].find(unquote(params["@p_strobjectname"]), False)
        return [""], [(module.object_id if module else None,)]

    def database_trigger_id(self, session, match, text, params):
        module = self.databases[session.database].find(params["@p_strobjectname"], True)
        return ["object_id"], [(module.object_id,)] if module else []

    def imageval(self, session, match, text, params):
        db = self.databases[session.database]
        return ["imageval"], [(m.imageval,) for m in db.modules if m.object_id == params["@p_intobjectid"]
                              and m.subobjid == params["@p_intnumber"] and m.encrypted]

    def family_guid(self, session, match, text, params):
        return ["family_guid"], [(self.databases[session.database].family_guid,)]

    def create_database(self, session, match, text, params):
        name = unquote(match.group("name"))
        if name in self.databases:
            raise SqlError(1801, "Database '%s' already exists." % name)
        self.databases[name] = Database(name)

    def use(self, session, match, text, params):
        name = unquote(match.group("name"))
        if name not in self.databases:
            raise SqlError(911, "Database '%s' does not exist." % name)
        session.database = name

    def create_table(self, session, match, text, params):
        self.databases[session.database].tables.add(unquote(match.group("name")).lower())

    def create_module(self, session, match, text, params):
        db = self.databases[session.database]
        kind, name = match.group("kind").upper(), unquote(match.group("name"))
        header = re.split(r"\bAS\s+(?:BEGIN|RETURN|SELECT|SET|INSERT|UPDATE|DELETE|PRINT|DECLARE)\b|\bAS\s*$", text,
                          maxsplit=1, flags=re.IGNORECASE | re.MULTILINE)[0]
        encrypted = re.search(r"\bWITH\s+(?:\w+\s*,\s*)*ENCRYPTION\b", header, re.IGNORECASE) is not None
        parent = None
        code = {"PROC": "P", "PROCEDURE": "P", "VIEW": "V", "TRIGGER": "TR"}.get(kind)
        if kind == "FUNCTION":
            code = "IF" if re.search(r"\bRETURNS\s+TABLE\b", header, re.IGNORECASE) else \
                "TF" if re.search(r"\bRETURNS\s+@\w+\s+TABLE\b", header, re.IGNORECASE) else "FN"
        if kind == "TRIGGER":
            target = re.search(r"\bON\s+(DATABASE\b|%s)" % NAME, match.string[match.end("name"):], re.IGNORECASE).group(1)
            parent = "DATABASE" if target.upper() == "DATABASE" else unquote(target).lower()
            if parent != "DATABASE" and parent not in db.tables:
                raise SqlError(8197, "The object '%s' does not exist or is invalid for this operation." % parent)
        if db.find(name, parent == "DATABASE"):
            raise SqlError(2714, "There is already an object named '%s' in the database." % name)
        db.modules.append(Module(db, name, code, parent, text.strip(), encrypted))

    def drop_module(self, session, match, text, params):
        db = self.databases[session.database]
        module = db.find(unquote(match.group("name")), match.group("db") is not None)
        if module is None:
            raise SqlError(3701, "Cannot drop the %s '%s', because it does not exist or you do not have permission."
                           % (match.group("kind").lower(), unquote(match.group("name"))))
        db.modules.remove(module)

    def run_script(self, script):
        session = Session()
        for batch in re.split(r"^\s*GO\s*$", script, flags=re.IGNORECASE | re.MULTILINE):
            if batch.strip():
                self.execute(session, batch.strip(), {})


class Session:
    def __init__(self):
        self.database = "master"


# ---- TDS encoding -------------------------------------------------------------------------
def b_varchar(text):
    data = text.encode("utf-16-le")
    return bytes([len(text)]) + data


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def env_change(kind, new, old):
    body = bytes([kind]) + new + old
    return b"\xE3" + struct.pack("<H", len(body)) + body


def done(token, status, count=0):
    return bytes([token]) + struct.pack("<HHQ", status, 0xC1 if token != 0xFD else 0, count)


def error_token(number, message, state=1, severity=16):
    body = struct.pack("<iBB", number, state, severity) + us_varchar(message) + b_varchar("STANDIN") + b_varchar("") + struct.pack("<i", 1)
    return b"\xAA" + struct.pack("<H", len(body)) + body


def plp(data):
    if data is None:
        return b"\xFF" * 8
    out = struct.pack("<Q", len(data))
    if data:
        out += struct.pack("<I", len(data)) + data
    return out + b"\x00\x00\x00\x00"


def result_set(columns, rows):
    kinds = []
    for index in range(len(columns)):
        sample = next((row[index] for row in rows if row[index] is not None), "")
        kinds.append(type(sample))
    meta = b"\x81" + struct.pack("<H", len(columns))
    for name, kind in zip(columns, kinds):
        meta += struct.pack("<IH", 0, 0x01)
        if kind is int:
            meta += b"\x26\x04"
        elif kind is bytes:
            meta += b"\xA5\xFF\xFF"
        elif kind is uuid.UUID:
            meta += b"\x24\x10"
        else:
            meta += b"\xE7\xFF\xFF" + COLLATION
        meta += b_varchar(name)
    out = meta
    for row in rows:
        out += b"\xD1"
        for value, kind in zip(row, kinds):
            if kind is int:
                out += b"\x00" if value is None else b"\x04" + struct.pack("<i", value)
            elif kind is uuid.UUID:
                out += b"\x00" if value is None else b"\x10" + value.bytes_le
            elif kind is bytes:
                out += plp(value)
            else:
                out += plp(None if value is None else value.encode("utf-16-le"))
    return out


class Reader:
    def __init__(self, data, pos=0):
        self.data, self.pos = data, pos

    def take(self, count):
        chunk = self.data[self.pos:self.pos + count]
        self.pos += count
        return chunk

    def unpack(self, fmt):
        return struct.unpack(fmt, self.take(struct.calcsize(fmt)))[0]

    def plp(self):
        total = self.unpack("<Q")
        if total == 0xFFFFFFFFFFFFFFFF:
            return None
        out = b""
        while True:
            size = self.unpack("<I")
            if size == 0:
                return out
            out += self.take(size)

    def value(self):
        """Reads one RPC parameter's TYPE_INFO and value: INTN or NVARCHAR, as SQLServer sends."""
        kind = self.unpack("B")
        if kind == 0x26:
            self.take(1)
            raw = self.take(self.unpack("B"))
            return int.from_bytes(raw, "little", signed=True) if raw else None
        if kind == 0xE7:
            max_size = self.unpack("<H")
            self.take(5)
            if max_size == 0xFFFF:
                raw = self.plp()
            else:
                size = self.unpack("<H")
                raw = None if size == 0xFFFF else self.take(size)
            return None if raw is None else raw.decode("utf-16-le")
        raise SqlError(8016, "The stand-in does not read parameters of TDS type 0x%02X." % kind)


class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        data = b""
        while True:
            header = self.receive(8)
            if len(header) < 8:
                return None, None
            kind, status, length = header[0], header[1], struct.unpack(">H", header[2:4])[0]
            data += self.receive(length - 8)
            if status & 0x01:
                return kind, data

    def receive(self, count):
        out = b""
        while len(out) < count:
            chunk = self.request.recv(count - len(out))
            if not chunk:
                break
            out += chunk
        return out

    def send(self, payload, kind=0x04):
        size = self.packet_size - 8
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b""]
        for number, chunk in enumerate(chunks):
            status = 0x01 if number == len(chunks) - 1 else 0x00
            self.request.sendall(struct.pack(">BBHHBB", kind, status, len(chunk) + 8, 0x33, (number + 1) % 256, 0) + chunk)

    def handle(self):
        self.packet_size, self.session = 4096, None
        server = self.server.standin
        while True:
            kind, data = self.read_message()
            if kind is None:
                return
            if kind == 0x12:
                self.prelogin()
            elif kind == 0x10:
                if not self.login(data):
                    return
            elif self.session is None:
                return
            elif kind in (0x01, 0x03):
                self.request_reply(server, kind, data)
            else:
                self.send(error_token(8009, "Unsupported TDS packet type.") + done(0xFD, 0x02))

    def prelogin(self):
        options = [(0x00, bytes([15, 0, 0x07, 0xD0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x03, b""), (0x04, b"\x00")]
        offset = len(options) * 5 + 1
        head, body = b"", b""
        for token, value in options:
            head += struct.pack(">BHH", token, offset + len(body), len(value))
            body += value
        self.send(head + b"\xFF" + body)

    def login(self, data):
        def field(at):
            offset, length = struct.unpack("<HH", data[at:at + 4])
            return data[offset:offset + length * 2]
        tds_version = data[4:8]
        user = field(40).decode("utf-16-le")
        password = bytes(((b ^ 0xA5) << 4 & 0xF0) | ((b ^ 0xA5) >> 4) for b in field(44)).decode("utf-16-le")
        database = field(68).decode("utf-16-le") or "master"
        server = self.server.standin
        if data[25] & 0x80 or self.server.logins.get(user) != password:
            message = "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication." \
                if data[25] & 0x80 else "Login failed for user '%s'." % user
            self.send(error_token(18456 if not data[25] & 0x80 else 18452, message, 1, 14) + done(0xFD, 0x02))
            return False
        if database not in server.databases:
            self.send(error_token(4060, "Cannot open database \"%s\" requested by the login. The login failed." % database, 1, 11)
                      + done(0xFD, 0x02))
            return False
        self.session = Session()
        self.session.database = database
        ack = b"\x01" + tds_version[::-1] + b_varchar("Microsoft SQL Server") + bytes([15, 0, 0x07, 0xD0])
        self.send(env_change(1, b_varchar(database), b_varchar("master"))
                  + env_change(7, bytes([5]) + COLLATION, b"\x00")
                  + env_change(4, b_varchar(str(self.packet_size)), b_varchar(str(self.packet_size)))
                  + b"\xAD" + struct.pack("<H", len(ack)) + ack + done(0xFD, 0x00))
        return True

    def request_reply(self, server, kind, data):
        reader = Reader(data)
        reader.take(reader.unpack("<I") - 4)      # ALL_HEADERS
        rpc = kind == 0x03
        try:
            params = {}
            if rpc:
                name_length = reader.unpack("<H")
                if name_length != 0xFFFF or reader.unpack("<H") != 10:
                    raise SqlError(2812, "The stand-in only runs sp_executesql.")
                reader.take(2)
                values = []
                while reader.pos < len(data):
                    name = reader.take(reader.unpack("B") * 2).decode("utf-16-le")
                    reader.take(1)
                    values.append((name, reader.value()))
                text = values[0][1]
                params = dict(values[2:])
            else:
                text = data[reader.pos:].decode("utf-16-le")
            result = server.execute(self.session, text, params)
            reply = b""
            if result is not None:
                columns, rows = result
                reply += result_set(columns, rows)
                reply += done(0xFF if rpc else 0xFD, 0x10, len(rows))
            else:
                reply += done(0xFF if rpc else 0xFD, 0x00)
            if rpc:
                reply += b"\x79" + struct.pack("<i", 0) + done(0xFE, 0x00)
        except SqlError as error:
            reply = error_token(error.number, str(error)) + done(0xFE if rpc else 0xFD, 0x02)
        self.send(reply)


class TdsServer(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, required=True)
    parser.add_argument("--login", action="append", default=[], help="user:password, may be repeated")
    parser.add_argument("--seed", help="T-SQL script, batches split by GO")
    args = parser.parse_args()
    standin = Server()
    if args.seed:
        with open(args.seed, encoding="utf-8") as seed:
            standin.run_script(seed.read())
    server = TdsServer(("127.0.0.1", args.port), Handler)
    server.standin = standin
    server.logins = dict(login.split(":", 1) for login in args.login)
    print("listening on 127.0.0.1,%d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
