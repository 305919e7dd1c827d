#!/bin/bash
# Builds and starts the site on loopback with start.sh, checks its jobs over HTTP, then stops it.
cd "$(dirname "$0")"
setsid ./start.sh & site=$!
trap 'kill -- -$site' EXIT
url=http://127.0.0.1:8080/Default.aspx passed=0 failed=0
check() { if [ "$2" = "$3" ]; then ((passed++)); else ((failed++)); echo "FAIL: $1: got '$2'"; fi; }
post() { curl -s -H 'Content-Type: application/json' -d "{\"loadCount\":24,\"skipCount\":$1}" $url/LoadImages; }
for i in {1..50}; do page=$(curl -sf $url) && break; sleep 3; done
first=$(grep -o "<img src='Images/[^']*'" <<<"$page" | cut -d"'" -f2)
check "the page lists 24 pictures" "$(wc -l <<<"$first")" 24
check "a picture answers" "$(curl -s -o /dev/null -w %{http_code} "http://127.0.0.1:8080/${first%%$'\n'*}")" 200
next=$(post 24 | grep -o 'Images/[^\\]*')
check "the next load answers the 6 others" "$(wc -l <<<"$next") $(sort <<<"$first"$'\n'"$next" | uniq | wc -l)" "6 30"
check "a load past the end answers nothing" "$(post 30)" '{"d":""}'
echo "$passed passed, $failed failed"
[ $failed = 0 ]
