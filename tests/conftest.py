"""Harness: builds, starts a private copy of src/ on free loopback ports with a fresh database
for each test, and drives the pages over HTTP like a browser (ViewState, event validation)."""
import html, os, pathlib, re, shutil, signal, socket, sqlite3, subprocess, tempfile, time
from html.parser import HTMLParser
from urllib.parse import urljoin
import pytest, requests

REPO = pathlib.Path(__file__).resolve().parent.parent


def free_port():
    with socket.socket() as s:
        s.bind(("127.0.0.1", 0))
        return s.getsockname()[1]


class Form(HTMLParser):
    """The fields a browser would post from the page's first form."""
    def __init__(self, text):
        super().__init__(convert_charrefs=True)
        self.action, self.fields, self.buttons = None, [], {}
        self._select = self._option = self._textarea = None
        self.feed(text)
        if self._select:
            self._end_select()

    def handle_starttag(self, tag, attrs):
        a = dict(attrs)
        name = a.get("name")
        if tag == "form" and self.action is None:
            self.action = html.unescape(a.get("action") or "")
        elif tag == "input" and name:
            kind = (a.get("type") or "text").lower()
            if kind in ("submit", "image", "button", "reset"):
                self.buttons[name] = (kind, a.get("value", ""))
            elif kind in ("checkbox", "radio"):
                if "checked" in a:
                    self.fields.append((name, a.get("value", "on")))
            elif kind != "file" and "disabled" not in a:
                self.fields.append((name, a.get("value", "")))
        elif tag == "select" and name:
            self._select, self._options = name, []
            self._listbox = int(a.get("size") or 1) > 1 or "multiple" in a  # a list box posts only what is selected
        elif tag == "option" and self._select:
            self._option = [a.get("value"), "", "selected" in a]
            self._options.append(self._option)
        elif tag == "textarea" and name:
            self._textarea = [name, ""]

    def handle_data(self, data):
        if self._textarea:
            self._textarea[1] += data
        elif self._option:
            self._option[1] += data

    def handle_endtag(self, tag):
        if tag == "select" and self._select:
            self._end_select()
        elif tag == "option":
            self._option = None
        elif tag == "textarea" and self._textarea:
            name, text = self._textarea
            self.fields.append((name, re.sub(r"^\r?\n", "", text)))  # the first line break goes, as in browsers
            self._textarea = None

    def _end_select(self):
        chosen = [o for o in self._options if o[2]] or ([] if self._listbox else self._options[:1])
        for value, text, _ in chosen:
            self.fields.append((self._select, text.strip() if value is None else value))
        self._select = self._option = None


class Browser(requests.Session):
    def __init__(self, base):
        super().__init__()
        self.base = base

    def request(self, method, url, *args, **kwargs):
        page = super().request(method, urljoin(self.base, url), *args, **kwargs)
        page.encoding = "utf-8"
        return page

    def submit(self, page, fields=None, click=None, files=None):
        form = Form(page.text)
        data = [(k, v) for k, v in form.fields if k not in (fields or {})]
        data += [(k, v) for k, v in (fields or {}).items() if v is not None and not isinstance(v, list)]
        data += [(k, x) for k, v in (fields or {}).items() if isinstance(v, list) for x in v]
        if click:
            kind, value = form.buttons.get(click, ("image", ""))
            data += [(click + ".x", "1"), (click + ".y", "1")] if kind == "image" else [(click, value)]
        return self.post(urljoin(page.url, form.action or ""), data=data, files=files)

    def follow(self, page):
        m = re.search(r"location\.href\s*=\s*['\"]([^'\"]*)['\"]", page.text)
        return self.get(urljoin(page.url, html.unescape(m.group(1)))) if m else page


class Site:
    def __init__(self, root, base):
        self.root, self.base = root, base

    def login(self):
        b = Browser(self.base)
        page = b.get("login.aspx")
        b.submit(page, {"adminname": "admin", "adminpass": "admin888"}, click="Button1")
        return b

    @staticmethod
    def alerts(page):
        return re.findall(r"alert\(['\"](.*?)['\"]\)", page.text)

    def db(self, sql, *args):
        with sqlite3.connect(self.root / "App_Data" / "shop.db") as cn:
            return cn.execute(sql, args).fetchall()

    def exec(self, sql, *args):
        with sqlite3.connect(self.root / "App_Data" / "shop.db") as cn:
            cn.execute(sql, args)


@pytest.fixture(scope="session")
def server():
    with open("/tmp/shop-build.lock", "w") as lock:
        subprocess.run(["flock", lock.name, "dotnet", "build", str(REPO / "src" / "shop.csproj"), "-nologo", "-v", "q"], check=True)
        tmp = pathlib.Path(tempfile.mkdtemp())
        root = tmp / "src"
        shutil.copytree(REPO / "src", root, ignore=shutil.ignore_patterns("obj", "shop.db", "uploadfile"))
    subprocess.run("cat App_Data/*.sql | sqlite3 App_Data/template.db", shell=True, cwd=root, check=True)
    port = free_port()
    env = dict(os.environ, ROOT=str(root), PORT=str(port), FCGI_PORT=str(free_port()), NOBUILD="1")
    shutil.copy(root / "App_Data" / "template.db", root / "App_Data" / "shop.db")
    proc = subprocess.Popen([str(REPO / "start.sh")], env=env, start_new_session=True,
                            stdout=open(tmp / "start.log", "w"), stderr=subprocess.STDOUT)
    base = "http://127.0.0.1:%d/priretra/" % port
    for _ in range(120):
        try:
            if requests.get(base + "login.aspx", timeout=30).status_code == 200:
                break
        except requests.ConnectionError:
            pass
        time.sleep(1)
    else:
        raise RuntimeError("site did not start: " + (tmp / "start.log").read_text())
    yield root, base
    os.killpg(proc.pid, signal.SIGTERM)
    proc.wait(timeout=30)
    shutil.rmtree(tmp, ignore_errors=True)


@pytest.fixture
def site(server):
    root, base = server
    shutil.copy(root / "App_Data" / "template.db", root / "App_Data" / "shop.db")
    return Site(root, base)
