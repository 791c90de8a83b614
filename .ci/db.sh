# Sourced by .ci/run (and the example's runner): a private MariaDB in a temporary folder.
# db_start sets DB_DIR and DB_PID and returns once the server answers on its socket;
# db_stop stops that server by its process id and removes the folder.

db_start() {
  DB_DIR=$(mktemp -d)
  mariadb-install-db --no-defaults --datadir="$DB_DIR" --user=root \
    --auth-root-authentication-method=normal >"$DB_DIR/install.log" 2>&1 \
    || { cat "$DB_DIR/install.log" >&2; return 1; }
  mariadbd --no-defaults --datadir="$DB_DIR" --socket="$DB_DIR/sock" --port=3306 \
    --bind-address=127.0.0.1 --user=root >"$DB_DIR/server.log" 2>&1 &
  DB_PID=$!
  for _ in $(seq 60); do
    mariadb --socket="$DB_DIR/sock" -u root -e 'select 1' >/dev/null 2>&1 && return 0
    kill -0 "$DB_PID" 2>/dev/null || break
    sleep 1
  done
  echo "MariaDB did not start:" >&2
  cat "$DB_DIR/server.log" >&2
  return 1
}

db_stop() {
  if [ -n "${DB_PID:-}" ]; then
    kill "$DB_PID" 2>/dev/null || true
    wait "$DB_PID" 2>/dev/null || true
    DB_PID=
  fi
  if [ -n "${DB_DIR:-}" ]; then
    rm -rf "$DB_DIR"
    DB_DIR=
  fi
}
