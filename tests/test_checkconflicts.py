import os, re, sqlite3, pytest, requests

URL = "http://127.0.0.1:%s/checkconflicts.aspx" % os.environ.get("PORT", "8080")
COMBO = "GridActionsComboBox_Input"


@pytest.fixture
def assign():  # the sample rows come back afterwards
    db = sqlite3.connect(os.path.dirname(__file__) + "/../src/App_Data/security.db")
    def write(rows):
        db.execute("DELETE FROM VerificationPolicyUsers")
        db.executemany("INSERT INTO VerificationPolicyUsers VALUES (?, ?, ?)", rows)
        db.commit()
    saved = db.execute("SELECT * FROM VerificationPolicyUsers").fetchall()
    yield write
    write(saved)


def conflicts(n):  # n users under policies 1 (Staff) and 2 (Administrators)
    return [(p, "u%02d" % i, "G") for i in range(n) for p in (1, 2)]


def users(page):
    return re.findall(r"<td>(u\d+)</td>", page.text)


def post(session, page, target, arg="", action=""):
    form = dict(re.findall(r'name="(__\w+)" id="\w+" value="([^"]*)"', page.text))
    form.update(__EVENTTARGET=target, __EVENTARGUMENT=arg, **{COMBO: action})
    return session.post(URL, form, allow_redirects=False)


def test_page_opens():
    page = requests.get(URL).text
    assert "Users in Multiple Policies" in page and "UserID Affected" in page and "Grid Layout Actions..." in page


def test_return_goes_back():
    assert post(requests, requests.get(URL), "ReturnButton").headers["Location"].endswith("/default.aspx")


def test_lists_only_users_with_two_distinct_policies(assign):
    assign([(1, "u1", "A"), (2, "u1", "A"), (1, "u2", "A"), (1, "u2", "B"), (1, "u4", "A"), (1, "u4", "B"), (3, "u4", "C")])
    assert users(requests.get(URL)) == ["u1", "u1", "u4", "u4"]
    assign([(1, "u1", "A"), (1, "u1", "B")])
    assert "No records to display." in requests.get(URL).text


def test_pages_and_sorts(assign):
    assign(conflicts(6))
    s = requests.Session()
    page = s.get(URL)
    assert len(users(page)) == 10 and len(users(post(s, page, "RadGrid1", "Page$2"))) == 2
    for order in ["Administrators"] * 6 + ["Staff"], ["Staff"] * 6 + ["Administrators"]:
        page = post(s, page, "RadGrid1", "Sort$PolicyName")
        assert re.findall(r"Administrators|Staff", page.text)[:7] == order


def test_layout_actions(assign):
    assign(conflicts(11))
    s = requests.Session()
    page = post(s, s.get(URL), COMBO, action="20")
    assert len(users(page)) == 20 and 'selected="selected"' not in page.text
    assert len(users(post(s, page, COMBO))) == 20
    page = post(s, page, COMBO, action="0")
    assert len(users(page)) == 22 and "Page$" not in page.text
    page = post(s, post(s, page, COMBO, action="30"), "RadGrid1", "Sort$UserID")
    page = post(s, post(s, page, "RadGrid1", "Sort$UserID"), COMBO, action="Save")
    again = requests.get(URL, cookies=page.cookies)
    assert users(again)[:3] == ["u10", "u10", "u09"] and len(users(again)) == 22
