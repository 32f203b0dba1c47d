#!/usr/bin/env bash
# The one test command: installs what is missing (Mono, RabbitMQ), starts a private RabbitMQ node on
# 127.0.0.1, restores, builds BackEnd.sln, runs every test and prints "N passed, N failed".
set -u
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null 2>&1 || need+=(mono-complete)
command -v rabbitmq-server >/dev/null 2>&1 || [ -x /usr/sbin/rabbitmq-server ] || need+=(rabbitmq-server)
if [ ${#need[@]} -gt 0 ]; then
  SUDO=""; [ "$(id -u)" -ne 0 ] && SUDO="sudo"
  $SUDO apt-get update -qq && DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq "${need[@]}" >/dev/null || { echo "apt-get install ${need[*]} failed"; exit 1; }
  # The package may start Debian's own broker on 5672; the tests use their private node instead.
  $SUDO service rabbitmq-server stop >/dev/null 2>&1 || true
fi

export MONO_IOMAP=all
export RABBITMQ_URI="${RABBITMQ_URI:-amqp://guest:guest@127.0.0.1:5672}"

dotnet restore BackEnd.sln || { echo "0 passed, 1 failed"; exit 1; }
dotnet build BackEnd.sln --no-restore -v q -nologo || { echo "0 passed, 1 failed"; exit 1; }

bash tests/rabbitmq.sh start || { echo "0 passed, 1 failed"; exit 1; }
trap 'bash tests/rabbitmq.sh stop >/dev/null 2>&1' EXIT

results=TestResults
rm -rf "$results"
dotnet test BackEnd.sln --no-build --logger "trx" --results-directory "$results"
rc=$?

summary=$(python3 - "$results" "$rc" <<'PY'
import glob, sys, xml.etree.ElementTree as ET
passed = failed = 0
for f in glob.glob(sys.argv[1] + "/*.trx"):
    c = ET.parse(f).getroot().find(".//{*}Counters")
    if c is not None:
        passed += int(c.get("passed", 0)); failed += int(c.get("failed", 0)) + int(c.get("error", 0)) + int(c.get("timeout", 0))
if failed == 0 and sys.argv[2] != "0":
    failed = 1
print(f"{passed} passed, {failed} failed")
PY
)
bash tests/rabbitmq.sh stop >/dev/null 2>&1; trap - EXIT
echo "$summary"
case "$summary" in *" 0 failed") exit 0;; *) exit 1;; esac
