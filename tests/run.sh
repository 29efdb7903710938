#!/bin/bash
# Starts the site on a fresh database in a copy of src/ and drives its pages as a browser would.
cd "$(dirname "$0")/.."
T=$(mktemp -d); cp -r src "$T"; rm -f "$T"/src/App_Data/*.db
./start.sh "$T/src" > "$T/log" 2>&1 & SITE=$!
trap 'kill $SITE; rm -rf "$T"' EXIT
B=http://127.0.0.1:8080/manage; F=$B/Flex; C=ctl00\$Content\$; pass=0; fail=0
for i in {1..60}; do curl -sf -o /dev/null $B/Login.aspx && break; sleep 1; done
sqlite3 "$T/src/App_Data/evretix.db" "insert into ZL_MuProduct values (1,'Album',5,2,1),(2,'Cup',9,2,1);
insert into ZL_MuClass values (1,'Wedding',1),(2,'Baby',3);
insert into ZL_MuTemp values (1,'Gold',2,1,2,'','a.jpg|b.jpg'),(2,'Plain',1,2,1,'','c.jpg');"
db() { sqlite3 "$T/src/App_Data/evretix.db" "$1"; }
get() { curl -s -b "$T/jar" -c "$T/jar" "$@"; }
# post URL NAME=VALUE...: posts the form of URL back with its __VIEWSTATE and __EVENTVALIDATION
post() {
  local page args=() f; page=$(get "$1")
  for f in __VIEWSTATE __EVENTVALIDATION; do
    args+=(--data-urlencode "$f=$(sed -n "s/.*id=\"$f\" value=\"\([^\"]*\)\".*/\1/p" <<< "$page")")
  done
  for f in "${@:2}"; do args+=(--data-urlencode "$f"); done
  get -D - "${args[@]}" "$1"
}
ok() { if [ $? = 0 ]; then ((pass++)); else ((fail++)); echo "FAIL: $1"; fi; }

L="$B/Login.aspx?ReturnUrl=%2fmanage%2fFlex%2fspan.aspx%3fid%3d1"
[[ $(get -D - "$F/span.aspx?id=1") =~ "Location: /manage/Login.aspx?ReturnUrl=%2fmanage%2fFlex%2fspan.aspx%3fid%3d1" ]]; ok "span.aspx sends a visitor to the login page"
r=$(post "$L" UserName=admin Password=wrong Login=x)
[[ $r =~ Wrong && ! $r =~ ASPXAUTH ]]; ok "a wrong password does not sign in"
[[ $(post "$L" UserName=admin Password=admin123 Login=x) =~ "Location: /manage/Flex/span.aspx?id=1" && $(get "$F/span.aspx?id=1") =~ '<img' ]]; ok "signing in returns to span.aspx"

[[ $(get "$F/span.aspx?id=1") =~ 'src="/UploadFiles/b.jpg"' && ! $(get "$F/span.aspx?id=2") =~ src=\"[^\"] ]]; ok "span.aspx shows the second image path only"

r=$(get "$F/AddItempage.aspx?ID=1")
[[ $r =~ '<option selected="selected" value="1">Gold' && $r =~ '<li>' ]]; ok "AddItempage.aspx opens on template 1"
db "insert into ZL_MuPage values (7,1,4,'x|y',1,1,'<x/>')"
[[ $(get "$F/AddItempage.aspx?ID=1") =~ 'value="5" name="ctl00$Content$U_Pagenum"' ]] &&
[[ $(post "$F/AddItempage.aspx?ID=1" ${C}U_Tid=1 ${C}U_Class=2 ${C}U_PClass=1 ${C}U_Pagenum=5 ${C}U_PageUrl=first ${C}U_PageUrl2=second ${C}EBtnSubmit=x) =~ "Location: /manage/Flex/AddModelxml.aspx?id=8" ]] &&
[ "$(db 'select * from ZL_MuPage where U_PageID=8')" = "8|2|5|first|second|1|1|" ]; ok "AddItempage.aspx adds a page"
[[ $(post "$F/AddItempage.aspx?ID=1&editid=7" ${C}U_Tid=1 ${C}U_Class=1 ${C}U_PClass=1 ${C}U_Pagenum=4 ${C}U_PageUrl=x ${C}U_PageUrl2=z ${C}pageid_Hid=7 ${C}EBtnSubmit=x) =~ "Location: /manage/Flex/AddModelxml.aspx?id=7" ]] &&
[ "$(db 'select * from ZL_MuPage')" = "7|1|4|x|z|1|1|<x/>
8|2|5|first|second|1|1|" ]; ok "AddItempage.aspx edits a page"
db "insert into ZL_MuPage values (9,1,4,'solo',1,1,'')"
[[ $(get "$F/AddItempage.aspx?ID=1&editid=9") =~ 'value="solo" name="ctl00$Content$U_PageUrl"' ]]; ok "AddItempage.aspx opens a page stored with one picture"
r=$(post "$F/AddItempage.aspx?ID=1" __EVENTTARGET=${C}U_Tid ${C}U_Tid=2 ${C}U_Class=2 ${C}U_PClass=1)
[[ $r =~ 'selected="selected" value="1">Wedding' && $r =~ 'selected="selected" value="2">Cup' ]]; ok "choosing a template selects its class and product"

E="$F/editpic.aspx?id=1&editid=a%27b"
[[ $(post "$E" Mu_BackImg1=p1.jpg Mu_BackImg2=p2.jpg Button2=x) =~ "no-cache".*"opener.mapIframe['a\u0027b'].src='../../p1.jpg';window.close();" ]] &&
[[ $(post "$E" EBtnSubmit=x) =~ "<script>window.close();</script>" ]] &&
[ "$(db 'select p_pic1,p_pic2,p_picid,p_tempid,count(*) from ZL_MuPic')" = "p1.jpg|p2.jpg|a'b|1|1" ]; ok "editpic.aspx saves the pictures and closes"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
