"""Shared helper of the program stand-ins in stubs/ (sc.exe, wireguard.exe, udp2tcp.exe, stunnel.exe,
openvpn.exe, route.exe): their state folder and the host:port form they all read.

State is JSON files in $HOME/.selvoria-stand-ins/ (created when missing), so a test isolates a run by
setting HOME. Changes are made under a lock and written whole (a reader never sees half a file).
A long-running stand-in records itself with register(): a list of records, each with its pid; SIGTERM
removes the record and ends the process (SIGKILL leaves it; records of dead pids are dropped at the
next register of that file).
"""
import contextlib, fcntl, ipaddress, json, os, re, signal, sys

DIR = os.path.join(os.path.expanduser('~'), '.selvoria-stand-ins')
ACCOUNTS = os.path.join(os.path.dirname(os.path.realpath(__file__)), 'data', 'accounts.json')
HOST_NAME = re.compile(r'^(?=.{1,253}$)[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?(\.[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?)*\.?$')


def path(name):
    os.makedirs(DIR, exist_ok=True)
    return os.path.join(DIR, name)


def load(name, default):
    try:
        with open(path(name), encoding='utf-8') as f:
            return json.load(f)
    except FileNotFoundError:
        return default


@contextlib.contextmanager
def update(name, default):
    """Yields the file's data (default when missing) to change in place; writes it back after."""
    with open(path('.lock'), 'w') as lock:
        fcntl.flock(lock, fcntl.LOCK_EX)
        data = load(name, default)
        yield data
        with open(path(name + '.new'), 'w', encoding='utf-8') as f:
            json.dump(data, f, indent=2)
        os.replace(path(name + '.new'), path(name))


def alive(pid):
    try:
        os.kill(pid, 0)
    except ProcessLookupError:
        return False
    except PermissionError:
        pass
    return True


def register(name, **fields):
    pid = os.getpid()
    with update(name, []) as records:
        records[:] = [r for r in records if alive(r['pid'])] + [dict(pid=pid, **fields)]

    def stop(signum, frame):
        with update(name, []) as records:
            records[:] = [r for r in records if r['pid'] != pid]
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)


def is_host(host):
    """An IPv4 address or a DNS host name (an IPv6 address comes in brackets, see host_port)."""
    try:
        return ipaddress.ip_address(host).version == 4
    except ValueError:
        return bool(HOST_NAME.match(host)) and not host.replace('.', '').isdigit()


def host_port(text, low_port=1):
    """Splits `host:port` ([IPv6]:port for IPv6, no scheme); ValueError when it is not that form."""
    host, sep, port = text.strip().rpartition(':')
    if not sep or not port.isdigit() or not low_port <= int(port) <= 65535:
        raise ValueError('invalid host:port %r' % text)
    if host.startswith('[') and host.endswith(']'):
        ipaddress.IPv6Address(host[1:-1])
        return host[1:-1], int(port)
    if not is_host(host):
        raise ValueError('invalid host %r in %r' % (host, text))
    return host, int(port)


def accounts():
    with open(ACCOUNTS, encoding='utf-8') as f:
        return json.load(f)
