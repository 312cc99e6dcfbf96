#!/bin/sh
# Stand-in for the system's task scheduler (schtasks on Windows), a host program. It records the
# task it is given, by name, in $TELRAVIK_SCHEDULER_DIR (by default ~/.telravik/scheduler):
# /create writes the task's arguments to <name>.task, one a line; /delete removes it.
dir="${TELRAVIK_SCHEDULER_DIR:-$HOME/.telravik/scheduler}"
action="$1"
name=""
previous=""
for arg in "$@"; do
    [ "$previous" = "/tn" ] && name="$arg"
    previous="$arg"
done
[ -n "$name" ] || { echo "schtasks: no /tn" >&2; exit 1; }
mkdir -p "$dir"
case "$action" in
    /create) shift; printf '%s\n' "$@" > "$dir/$name.task" ;;
    /delete) rm -f "$dir/$name.task" ;;
    *) echo "schtasks: unknown action $action" >&2; exit 1 ;;
esac
