#!/bin/sh
# Stand-in for the separate program that updates the update service itself (not part of this
# project). It only records that it was started, with its arguments, in ~/.telravik/updater.log.
mkdir -p "$HOME/.telravik"
echo "$(date '+%F %T') update-updater $*" >> "$HOME/.telravik/updater.log"
