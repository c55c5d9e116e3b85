#!/bin/bash
# 端到端测试：启动站点，像浏览器一样用 curl 走一遍登录、我的网盘、用户信息和注销
cd "$(dirname "$0")/.."
url=http://127.0.0.1:8080; jar=$(mktemp); pass=0; fail=0
rm -rf src/UserSpace/admin && mkdir -p src/UserSpace/admin/a/b && printf 12345 > src/UserSpace/admin/x && printf 1234567 > src/UserSpace/admin/a/b/y
setsid ./start.sh > start.log 2>&1 &
trap 'kill -- -$!; rm -f $jar' EXIT
for i in $(seq 120); do curl -sf -o /dev/null $url/ && break; sleep 1; done

# has 文本 模式...：文本含每个模式
has() { local text=$1; shift; for p; do grep -Eq "$p" <<< "$text" || return 1; done; }
check() { if "${@:2}"; then pass=$((pass + 1)); echo "ok $1"; else fail=$((fail + 1)); echo "FAIL $1"; fi; }
get() { curl -s -i -c $jar -b $jar "$url/$1"; }
# login 用户名 密码：取登录表单，带上 __VIEWSTATE 和 __EVENTVALIDATION 提交
login() {
	local page=$(get Default.aspx) f args=()
	for f in __VIEWSTATE __EVENTVALIDATION; do args+=(--data-urlencode "$f=$(grep -o "id=\"$f\" value=\"[^\"]*" <<< "$page" | cut -d'"' -f4)"); done
	curl -s -i -c $jar -b $jar $url/Default.aspx "${args[@]}" --data-urlencode "txtUserName=$1" --data-urlencode "txtPassword=$2" --data-urlencode btnLogin=登录
}
rejected() { for u in "admin wrong" "admin ''" "nobody x"; do has "$(eval login $u)" '用户名或密码错误！' || return 1; done; ! grep -q FSManager $jar; }

check "登录被拒：密码错误、密码为空、用户不存在" rejected
check "登录：admin 转到我的网盘，FSManager 记下已用空间" has "$(login admin admin888)" '^HTTP/1.1 302' 'Location: [^ ]*/MySpace/Default.aspx' 'UserSpaceUsed=12\b' 'UserFolderCount=2\b' 'UserFileCount=2\b'
check "我的网盘：两个链接" has "$(get MySpace/Default.aspx)" 'href="UserInfo.aspx"' 'href="../Logout.aspx"'
check "用户信息：用户名和空间容量" has "$(get MySpace/UserInfo.aspx)" 'admin' '104857600'
check "注销：回到起点，用户信息不再可见" has "$(get Logout.aspx)"$'\n'"$(curl -s -b $jar $url/MySpace/UserInfo.aspx)" "window.top.location.href='Default.aspx'" '^尚未登录，请先登录！$'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
