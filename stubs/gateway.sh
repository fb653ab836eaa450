# Sourced by test.sh and start.sh after scripts/db.sh: starts the payment gateway stand-in
# (stubs/gateway.py) on 127.0.0.1:$GATEWAY_PORT (18086), stops it when the script exits, and
# points terminal 1's gateway address (possettings.wechatapiurl) at it.
GATEWAY_PORT=${GATEWAY_PORT:-18086}
python3 stubs/gateway.py $GATEWAY_PORT 2>>/tmp/retailpos-gateway-$GATEWAY_PORT.log &
trap "kill $! 2>/dev/null" EXIT
for i in $(seq 50); do (echo >/dev/tcp/127.0.0.1/$GATEWAY_PORT) 2>/dev/null && break; sleep 0.1; done
mariadb -h 127.0.0.1 -P "$(sed -n 's/^port=\([0-9]*\).*/\1/p' src/settings.txt)" -u pos -ppos retailpos \
  -e "UPDATE possettings SET wechatapiurl = 'http://127.0.0.1:$GATEWAY_PORT/phl'"
