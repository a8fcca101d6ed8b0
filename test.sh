#!/usr/bin/env bash
# End-to-end tests of the admin back end as it runs: curl against nginx on 127.0.0.1:8080,
# posting each page's hidden fields back as a browser does, and mysql for the stored rows.
# Builds and starts the site, loads a fresh database, ends with "N passed, N failed".
set -u
cd "$(dirname "$0")"
./start.sh > /dev/null || exit 1
src=src/For_contrib/Phoenix-SourceCode
mysql < $src/Database/Phoenix.sql || exit 1
uploads=$src/WebRoot/Upload/Banners
site=http://127.0.0.1:8080/Admin
p='ctl00$ContentPlaceHolder1$'
work=$(mktemp -d)
trap 'rm -rf "$work"; rm -f $uploads/test-*' EXIT
printf 'GIF89a\1\0\1\0\0\0\0;' > $work/test-banner.gif
cp $work/test-banner.gif $work/test-back.gif
echo "not an image" > $work/test-note.txt
passed=0
failed=0

check() {
    if eval "$2"; then
        passed=$((passed + 1)); echo "ok   $1"
    else
        failed=$((failed + 1)); echo "FAIL $1"
    fi
}
get() {
    url=$site/$1
    status=$(curl -s -b $work/cookies -c $work/cookies -o $work/page -w '%{http_code} %{redirect_url}' "$url")
}
# Posts the form of the last page with its hidden fields, plus the fields given.
post() {
    local fields=()
    while read -r name value; do
        fields+=(--form-string "$name=$value")
    done < <(grep -o 'type="hidden" name="__[A-Z]*" id="[^"]*" value="[^"]*"' $work/page | sed 's/.*name="\([^"]*\)".*value="\([^"]*\)"/\1 \2/')
    status=$(curl -s -b $work/cookies -c $work/cookies -o $work/page -w '%{http_code} %{redirect_url}' "${fields[@]}" "$@" "$url")
}
has() {
    tr -d '\r\n\t' < $work/page | grep -qE -- "$1"
}
disabled() {
    has "name=\"ctl00\\\$ContentPlaceHolder1\\\$$1\"[^>]*disabled=\"disabled\""
}
sql() {
    mysql -N Phoenix -e "$1"
}
redirected() {
    [ "$status" = "302 $site/AdminBannerMaster.aspx" ]
}
shows() {
    has "value=\"$1\" name=\"[^\"]*txttooltip\"" && has "ChkActivate\" type=\"checkbox\"[^>]*checked=\"checked\"" &&
        has 'src="../Upload/Banners/test-back.gif"' && has 'src="../Upload/Banners/test-banner.gif"' && disabled txttooltip
}
images=(-F "${p}FileUpload1=@$work/test-banner.gif" -F "${p}FileUpload2=@$work/test-back.gif")

get AdminBannerMaster.aspx
get "AddBanner.aspx?BannerID=0&WebPageID=0&ProdID=0"
check "new banner: heading, page list, category list disabled" \
    'has "lblPageHEading\">Add Banner<" && has ">-Select-</option><option value=\"1\">Home</option><option value=\"2\">Products</option>" && disabled ddlCategory'
post -F "__EVENTTARGET=${p}ddlPageType" -F "${p}ddlPageType=2"
check "a page with categories fills the category list" 'has ">Phones</option><option value=\"2\">Laptops</option>" && ! disabled ddlCategory'
post -F "__EVENTTARGET=${p}ddlPageType" -F "${p}ddlPageType=1" -F "${p}ddlCategory=2"
check "a page without categories leaves the category list disabled, on its select row" \
    'disabled ddlCategory && has "selected=\"selected\" value=\"0\">-Select-</option><option value=\"1\">Phones"'
post -F "${p}ddlPageType=1" -F "${p}txttooltip=Home banner" "${images[@]}" -F "${p}ChkActivate=on" -F 'ctl00$btnSave=Save'
check "save stores the banner and its images, then goes to the list" \
    'redirected && [ "$(sql "SELECT WebsitePageMasterId, ProductId, BannerToolTip, BannerImage, BackgroundImage, IsActive FROM BannerMaster")" = "$(printf "1\t0\tHome banner\ttest-banner.gif\ttest-back.gif\t1")" ] &&
    [ -f $uploads/test-banner.gif ] && [ -f $uploads/test-back.gif ]'
get AdminBannerMaster.aspx
check "the list links each banner to AddBanner" 'has "<a href=\"AddBanner.aspx\?BannerID=1&amp;WebPageID=1&amp;ProdID=0\">Home banner</a>"'
get "AddBanner.aspx?BannerID=1&WebPageID=1&ProdID=0"
check "a page banner opens with its tooltip, active flag and images, inputs disabled" 'shows "Home banner"'
post -F 'ctl00$btnEdit=Edit'
post -F "${p}ddlPageType=1" -F "${p}ddlCategory=0" -F "${p}txttooltip=Home sale" -F "${p}ChkActivate=on" -F 'ctl00$btnSave=Save'
check "save on an opened page banner keeps its images" \
    'redirected && [ "$(sql "SELECT BannerToolTip, BannerImage, BackgroundImage FROM BannerMaster WHERE BannerId = 1")" = "$(printf "Home sale\ttest-banner.gif\ttest-back.gif")" ]'
get "AddBanner.aspx?BannerID=99&WebPageID=0&ProdID=0"
check "a banner that is not stored opens empty and keeps its captions" 'has "Banner Tool Tip :<"'

get "AddBanner.aspx?BannerID=0&WebPageID=2&ProdID=3"
check "a new product banner shows the page's categories" 'has ">Cameras</option>" && ! disabled ddlCategory'
post -F "${p}ddlCategory=0" -F "${p}txttooltip=" "${images[@]}" -F 'ctl00$btnSave=Save'
check "an empty tooltip stores no banner and says so" '! redirected && has "alert\(.Please Enter Toottip.\)" && [ "$(sql "SELECT COUNT(*) FROM BannerMaster")" = 1 ]'
get "AddBanner.aspx?BannerID=0&WebPageID=2&ProdID=3"
post -F "${p}ddlCategory=0" -F "${p}txttooltip=Camera banner" -F "${p}FileUpload1=@$work/test-note.txt" -F "${p}FileUpload2=@$work/test-note.txt" -F 'ctl00$btnSave=Save'
check "a .txt image stores no banner, is not written and is shown beside its input" \
    '[ "$(sql "SELECT COUNT(*) FROM BannerMaster")" = 1 ] && [ ! -f $uploads/test-note.txt ] && has "ContentPlaceHolder1_lblerror\"" && has "ContentPlaceHolder1_lbllefterror\""'
get "AddBanner.aspx?BannerID=0&WebPageID=2&ProdID=3"
post -F "${p}ddlCategory=0" -F "${p}txttooltip=Camera banner" "${images[@]}" -F "${p}ChkActivate=on" -F 'ctl00$btnSave=Save'

get "AddBanner.aspx?BannerID=2&WebPageID=2&ProdID=3"
check "a product banner opens through the presenter" 'shows "Camera banner"'
post -F 'ctl00$btnEdit=Edit'
check "edit enables the inputs" '! disabled txttooltip && ! disabled ddlPageType && ! disabled ddlCategory && ! disabled FileUpload1'
post -F "${p}ddlPageType=2" -F "${p}ddlCategory=3" -F "${p}txttooltip=Camera banner" -F 'ctl00$btnAdd=Add'
check "add clears the inputs and both lists go back to their select row" \
    'has "<input type=\"text\" name=\"[^\"]*txttooltip\"" && ! has "ChkActivate\" type=\"checkbox\"[^>]*checked" && ! has "src=\"../Upload" &&
    has "selected=\"selected\" value=\"0\">-Select-</option><option value=\"1\">Home" && has "selected=\"selected\" value=\"0\">-Select-</option><option value=\"1\">Phones"'
get "AddBanner.aspx?BannerID=2&WebPageID=2&ProdID=3"
post -F 'ctl00$btnEdit=Edit'
post -F "${p}ddlPageType=2" -F "${p}ddlCategory=0" -F "${p}txttooltip=Winter sale" -F 'ctl00$btnSave=Save'
check "save on an opened banner updates that row and adds none" \
    'redirected && [ "$(sql "SELECT COUNT(*), BannerToolTip, IsActive FROM BannerMaster WHERE BannerId = 2")" = "$(printf "1\tWinter sale\t0")" ] &&
    [ "$(sql "SELECT COUNT(*) FROM BannerMaster")" = 2 ]'
get "AddBanner.aspx?BannerID=2&WebPageID=2&ProdID=3"
post -F 'ctl00$btnDelete=Delete'
check "delete answers without an error" '[ "$status" = "200 " ] && has "lblPageHEading"'
post -F 'ctl00$btnCancel=Cancel'
check "cancel goes back to the list" 'redirected'

echo "$passed passed, $failed failed"
[ $failed = 0 ]
