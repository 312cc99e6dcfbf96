#!/bin/sh
# Stand-in for the product installer, a host program that can't be had here. It installs the
# uncompressed package in the folder it is given: each file that the package's setup.txt names
# must be there, and the package is copied to $TELRAVIK_INSTALL_ROOT/<package> (by default
# ~/.telravik/installed). Exit code 0 is success, 1 a broken package.
package="$1"
[ -f "$package/setup.txt" ] || { echo "install: no setup.txt in $package" >&2; exit 1; }
while read -r file; do
    [ -z "$file" ] || [ -f "$package/$file" ] || { echo "install: $file is missing" >&2; exit 1; }
done < "$package/setup.txt"
target="${TELRAVIK_INSTALL_ROOT:-$HOME/.telravik/installed}/$(basename "$(dirname "$package")")"
mkdir -p "$target" && cp -R "$package"/. "$target"/
