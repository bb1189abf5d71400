#!/bin/bash
# Builds both projects, serves out/ on 127.0.0.1 and runs the updater as a user does.
cd "$(dirname "$0")"
python3 -m http.server 8765 -b 127.0.0.1 -d out &>/dev/null &
trap "kill $!" EXIT
dotnet build src -o out -v q && dotnet build stubs -o out -v q || exit 1
d=$(mktemp -d) url=http://127.0.0.1:8765 pass=0 fail=0
p=$d/Zoom_In.exe
check() { if eval "$2"; then ((pass++)); else ((fail++)); echo "FAILED: $1"; fi; }
# Presses OK on each box while the updater runs, noting the windows' titles.
run() {
  mono out/updater.exe $url/$1 "$p" &>$d/log & u=$!
  for i in {1..30}; do
    sleep 1; kill -0 $u || break
    xdotool search --name . getwindowname %@ >>$d/boxes; xdotool key Return
  done 2>/dev/null
  sleep 1
}

cp /bin/sleep "$p"; "$p" 60 & old=$!
run installed.exe
check "the job replaces the file" 'cmp -s "$p" out/installed.exe'
check "the job starts it" 'grep -q "installed program started" $d/log'
wait $old; r=$?
check "the job ends the old process" '[ $r = 137 ]'

echo old >"$p"
run missing.exe
check "a failed download shows an error box, ends and leaves the file" '! kill -0 $u 2>/dev/null && grep -qx "업데이트 오류" $d/boxes && [ "$(cat "$p")" = old ]'

check "one argument ends at once" 'timeout 10 mono out/updater.exe "$p"'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
