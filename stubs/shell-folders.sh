#!/bin/sh
# One-time step for 003 under Mono, doing Windows' part: Windows writes every user's folders under
# HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders, where "New backup" reads
# them; Mono does not. This writes Desktop, Personal, My Pictures, My Video and My Music there
# (Mono keeps HKCU in ~/.mono/registry) from the user's own folders, xdg-user-dir's, else ~/Desktop,
# ~/Documents, ~/Pictures, ~/Videos, ~/Music, and creates those that are missing, as Windows has them.
key="$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/explorer/shell folders"
mkdir -p "$key" || exit 1
value() {
    d=$(xdg-user-dir "$2" 2>/dev/null)
    [ -n "$d" ] && [ "$d" != "$HOME" ] || d="$HOME/$3"
    mkdir -p "$d"
    printf '<value name="%s" type="string">%s</value>\n' "$1" "$(printf '%s' "$d" | sed 's/&/\&amp;/g; s/</\&lt;/g; s/>/\&gt;/g')"
}
{
    echo '<values>'
    value Desktop DESKTOP Desktop
    value Personal DOCUMENTS Documents
    value 'My Pictures' PICTURES Pictures
    value 'My Video' VIDEOS Videos
    value 'My Music' MUSIC Music
    echo '</values>'
} > "$key/values.xml"
