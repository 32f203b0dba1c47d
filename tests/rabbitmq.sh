#!/usr/bin/env bash
# Starts or stops a private RabbitMQ node for the 019 tests, bound to 127.0.0.1 only.
#   bash tests/rabbitmq.sh start   # fresh node in .rabbitmq/ (data, log, config), waits until it answers
#   bash tests/rabbitmq.sh stop    # stops that node by its pid file, then the epmd this script started
# Needs Debian's rabbitmq-server (apt-get install -y rabbitmq-server); the Debian service is not used.
set -euo pipefail

D="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)/.rabbitmq"
BIN=/usr/lib/rabbitmq/bin
PORT=5672

export HOME="$D/home" RABBITMQ_NODENAME=rabbit@localhost RABBITMQ_NODE_IP_ADDRESS=127.0.0.1 \
       ERL_EPMD_ADDRESS=127.0.0.1 RABBITMQ_DIST_PORT=25672 \
       RABBITMQ_SERVER_ADDITIONAL_ERL_ARGS="-kernel inet_dist_use_interface {127,0,0,1}" \
       RABBITMQ_MNESIA_BASE="$D/mnesia" RABBITMQ_LOG_BASE="$D/log" RABBITMQ_PID_FILE="$D/rabbit.pid" \
       RABBITMQ_ENABLED_PLUGINS_FILE="$D/enabled_plugins" RABBITMQ_CONFIG_FILE="$D/rabbitmq"

ctl() { "$BIN/rabbitmqctl" -n "$RABBITMQ_NODENAME" "$@"; }

start() {
    if [ -f "$D/rabbit.pid" ] && kill -0 "$(cat "$D/rabbit.pid")" 2>/dev/null; then
        echo "rabbitmq: node already running (pid $(cat "$D/rabbit.pid"))"; return 0
    fi
    if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
        echo "rabbitmq: 127.0.0.1:$PORT is taken by another broker (the Debian service?); stop it first" >&2; return 1
    fi
    rm -rf "$D/mnesia" "$D/log" "$D/rabbit.pid"
    mkdir -p "$D/home" "$D/mnesia" "$D/log"
    echo "[]." > "$D/enabled_plugins"
    echo "listeners.tcp.default = 127.0.0.1:$PORT" > "$D/rabbitmq.conf"

    # Our own epmd on loopback, unless one already answers (that one is left alone).
    if ! epmd -names >/dev/null 2>&1; then
        setsid epmd -address 127.0.0.1 </dev/null >"$D/log/epmd.log" 2>&1 &
        echo $! > "$D/epmd.pid"
    fi

    setsid "$BIN/rabbitmq-server" </dev/null >"$D/log/startup.log" 2>&1 &
    local server=$!
    for _ in $(seq 1 600); do
        if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
            ctl await_startup >/dev/null && { echo "rabbitmq: node up on 127.0.0.1:$PORT"; return 0; }
        fi
        if ! kill -0 "$server" 2>/dev/null; then break; fi
        sleep 0.2
    done
    echo "rabbitmq: node did not start; see $D/log" >&2
    tail -n 30 "$D/log/startup.log" >&2 || true
    return 1
}

stop() {
    if [ -f "$D/rabbit.pid" ]; then
        ctl stop "$D/rabbit.pid" || true
        rm -f "$D/rabbit.pid"
    fi
    if [ -f "$D/epmd.pid" ]; then
        kill "$(cat "$D/epmd.pid")" 2>/dev/null || true
        rm -f "$D/epmd.pid"
    fi
    echo "rabbitmq: stopped"
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
