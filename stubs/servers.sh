#!/bin/bash
# Stand-in for the squadron servers: an anonymous FTP server (vsftpd) and the web server
# (web.py) serving the same ROOT, on localhost.
# Usage: bash stubs/servers.sh start ROOT [FTP_PORT=2121] [WEB_PORT=8080]
#        bash stubs/servers.sh stop
# State (config, pids, logs) in $TALSAVO_SERVERS_STATE (default /tmp/talsavo-servers).
# Passive FTP ports: FTP_PORT+1 .. FTP_PORT+10.
HERE=$(cd "$(dirname "$0")" && pwd)
STATE=${TALSAVO_SERVERS_STATE:-/tmp/talsavo-servers}
FTP_USER=ftp

stop_one() {   # stop_one NAME
    local f="$STATE/$1.pid"
    [ -f "$f" ] || return 0
    local pid; pid=$(cat "$f")
    if [ -n "$pid" ] && kill -0 "$pid" 2>/dev/null; then
        kill -- "-$pid" 2>/dev/null || kill "$pid"   # its process group (FTP sessions too)
        for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
    fi
    rm -f "$f"
}

wait_port() {   # wait_port PORT NAME PID
    for _ in $(seq 50); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        kill -0 "$3" 2>/dev/null || break
        sleep 0.1
    done
    echo "servers.sh: $2 did not start on port $1; see $STATE/$2.log" >&2
    cat "$STATE/$2.log" "$STATE/$2.out" 2>/dev/null >&2
    return 1
}

case "$1" in
start)
    [ -n "$2" ] || { echo "usage: $0 start ROOT [FTP_PORT] [WEB_PORT]" >&2; exit 2; }
    FTP_PORT=${3:-2121}; WEB_PORT=${4:-8080}
    mkdir -p "$STATE" "$2"
    ROOT=$(cd "$2" && pwd)
    stop_one vsftpd; stop_one web
    # Squadron tree (upload folders as the launcher builds them: <dir>/<theater campaign dir>).
    for d in ini/campaign ini/Balkans/campaign tac/campaign tac/Balkans/campaign dts dtc Soft; do
        mkdir -p "$ROOT/$d"
    done
    # vsftpd refuses an anonymous root the FTP user can write to (allow_writeable_chroot does
    # not cover anonymous logins), so ROOT stays root-owned and everything below belongs to ftp.
    chown -R "$FTP_USER:$FTP_USER" "$ROOT"
    chown root:root "$ROOT"
    chmod -R u+rwX,go+rX "$ROOT"
    chmod 755 "$ROOT"
    sed -e "s|@ROOT@|$ROOT|; s|@PORT@|$FTP_PORT|; s|@STATE@|$STATE|" \
        -e "s|@PASV_MIN@|$((FTP_PORT + 1))|; s|@PASV_MAX@|$((FTP_PORT + 10))|" \
        "$HERE/vsftpd.conf" > "$STATE/vsftpd.conf"
    setsid vsftpd "$STATE/vsftpd.conf" > "$STATE/vsftpd.out" 2>&1 < /dev/null &
    echo $! > "$STATE/vsftpd.pid"
    setsid python3 "$HERE/web.py" "$ROOT" "$WEB_PORT" > "$STATE/web.log" 2>&1 < /dev/null &
    echo $! > "$STATE/web.pid"
    wait_port "$FTP_PORT" vsftpd "$(cat "$STATE/vsftpd.pid")" || exit 1
    wait_port "$WEB_PORT" web "$(cat "$STATE/web.pid")" || exit 1
    echo "ftp://127.0.0.1:$FTP_PORT/ and http://127.0.0.1:$WEB_PORT/ serve $ROOT (state: $STATE)"
    ;;
stop)
    stop_one vsftpd
    stop_one web
    ;;
*)
    echo "usage: $0 start ROOT [FTP_PORT] [WEB_PORT] | stop" >&2; exit 2 ;;
esac
