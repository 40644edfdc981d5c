#!/usr/bin/env bash
# Stand-in for: the LAN with analyzers on it that the program's instrument search (FmInstrumentSearch) broadcasts to.
# Makes a network namespace of this run's own, joined to the host by a veth pair (host side 10.211.0.1/24,
# namespace side 10.211.0.2/24), and starts one InstrumentStandIn per instrument number inside it, each on
# 0.0.0.0:<port> of the namespace. Run as root.
#
#   stubs/standin-netns.sh start <instrumentNumber> [<instrumentNumber> ...]
#   stubs/standin-netns.sh stop
#
# The program then searches that subnet with config/BELTEDEXConfig.ini, [Configuration]:
#   BroadcastIP=10.211.0.255  LocalIP=10.211.0.1  LocalPort=6601
# Names, subnet and port can be changed with BX_NS, BX_HOST_IF, BX_NS_IF, BX_NET (first three octets), BX_PORT.
set -euo pipefail
NS=${BX_NS:-bxns}
HOST_IF=${BX_HOST_IF:-bxh0}
NS_IF=${BX_NS_IF:-bxn0}
NET=${BX_NET:-10.211.0}
PORT=${BX_PORT:-6601}
RUN_DIR=/tmp/standin-$NS
HERE=$(cd "$(dirname "$0")" && pwd)
EXE=$HERE/InstrumentStandIn/bin/Debug/net48/InstrumentStandIn.exe

case "${1:-}" in
  start)
    shift
    [ $# -ge 1 ] || { echo "usage: $0 start <instrumentNumber>..." >&2; exit 2; }
    [ -f "$EXE" ] || dotnet build "$HERE/InstrumentStandIn/InstrumentStandIn.csproj"
    ip netns add "$NS"
    ip link add "$HOST_IF" type veth peer name "$NS_IF"
    ip link set "$NS_IF" netns "$NS"
    ip addr add "$NET.1/24" brd + dev "$HOST_IF"
    ip link set "$HOST_IF" up
    ip netns exec "$NS" ip addr add "$NET.2/24" brd + dev "$NS_IF"
    ip netns exec "$NS" ip link set "$NS_IF" up
    ip netns exec "$NS" ip link set lo up
    mkdir -p "$RUN_DIR"
    i=0
    for number in "$@"; do
      i=$((i + 1))
      ip netns exec "$NS" mono "$EXE" "$number" "$PORT" 0.0.0.0 > "$RUN_DIR/standin-$i.log" 2>&1 &
      echo $! >> "$RUN_DIR/pids"
      # wait until it listens (or gives up)
      for _ in $(seq 50); do grep -q "监听" "$RUN_DIR/standin-$i.log" && break; sleep 0.2; done
      echo "stand-in $number: pid $!, $NET.2:$PORT in namespace $NS, log $RUN_DIR/standin-$i.log"
    done
    ;;
  stop)
    if [ -f "$RUN_DIR/pids" ]; then
      while read -r pid; do kill "$pid" 2>/dev/null || true; done < "$RUN_DIR/pids"
      rm -f "$RUN_DIR/pids"
    fi
    ip netns del "$NS" 2>/dev/null || true
    ip link del "$HOST_IF" 2>/dev/null || true
    ;;
  *)
    echo "usage: $0 start <instrumentNumber>... | stop" >&2
    exit 2
    ;;
esac
