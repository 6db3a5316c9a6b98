#!/bin/bash
# Runs the program as a user does, in a temporary folder, and checks the two files it writes.
src=$(cd "$(dirname "$0")/../src" && pwd)
dir=$(mktemp -d)
trap 'rm -rf "$dir"' EXIT
mkdir "$dir/assets"
touch "$dir/assets/a.png" "$dir/assets/b.png" "$dir/assets/c.png"
cp "$src/Format.txt" "$src/SortedFormat.txt" "$dir"
echo stale > "$dir/README.md"
(cd "$dir" && dotnet run --project "$src") || exit 1
passed=0 failed=0
check() { if [ "$2" == "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
lines=$(grep '^!' "$dir/README.md")
made=$(printf '![](./assets/%s)\n' a.png b.png c.png)
format=$(cat "$src/Format.txt") sorted=$(cat "$src/SortedFormat.txt")
check README.md "$made${format/"{0}"/$lines}" "$(sort <<< "$lines")$(cat "$dir/README.md")"
check SORTED-README.md "${sorted/"{0}"/$(tac <<< "$lines")}" "$(cat "$dir/SORTED-README.md")"
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
