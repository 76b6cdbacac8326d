# Local stand-in for the NHL statistics site (hockey-reference.com) that NHLstats downloads from; test and offline use only.
"""Serves /leagues/NHL_<season>_skaters.html and /leagues/NHL_<season>_goalies.html on 127.0.0.1.

The pages are rendered on each request from skaters.csv and goalies.csv beside this script, in the
row layout NHLstats.button1_Click parses: a name cell with data-append-csv, csk and a player link,
a team cell (a link, or plain "2TM" for a player who played for two teams), for skaters a pos cell,
then the stat cells in a fixed order (see SKATER_CELLS and GOALIE_CELLS). League leaders are
wrapped in <strong>, as on the real site.

    python3 stubs/nhlsite/nhlsite.py [--port 8765] [--season 2026]

--port 0 picks a free port. The first line printed is the base address to put in the program's
config file (Peli.exe.config, appSettings key NHLTilastoSivusto), e.g. http://127.0.0.1:8765/leagues/
"""
import argparse
import csv
import html
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))

# data-stat name and value of each skater cell after the pos cell, in page order (1..20).
SKATER_CELLS = [
    ("games", lambda r: r["gp"]),
    ("goals", lambda r: r["g"]),
    ("assists", lambda r: r["a"]),
    ("points", lambda r: r["g"] + r["a"]),
    ("plus_minus", lambda r: r["plus_minus"]),
    ("time_on_ice_avg", lambda r: "%d:%02d" % divmod(round(r["toi_s"] / r["gp"]) if r["gp"] else 0, 60)),
    ("goals_ev", lambda r: r["g"] - r["ppg"] - r["shg"]),
    ("goals_pp", lambda r: r["ppg"]),
    ("goals_sh", lambda r: r["shg"]),
    ("goals_gw", lambda r: r["gwg"]),
    ("assists_ev", lambda r: r["a"] - r["ppa"] - r["sha"]),
    ("assists_pp", lambda r: r["ppa"]),
    ("assists_sh", lambda r: r["sha"]),
    ("shot_pct", lambda r: "%.1f" % (100.0 * r["g"] / r["shots"]) if r["shots"] else ""),
    ("shots", lambda r: r["shots"]),
    ("blocks", lambda r: r["blk"]),
    ("hits", lambda r: r["hit"]),
    ("pen_min", lambda r: r["pim"]),
    ("faceoff_wins", lambda r: r["fow"]),
    ("faceoff_pct", lambda r: "%.1f" % (100.0 * r["fow"] / (r["fow"] + r["fol"])) if r["fow"] + r["fol"] else ""),
]

# data-stat name and value of each goalie cell after the team cell (1..13); pen_min follows later.
GOALIE_CELLS = [
    ("games_started", lambda r: r["gs"]),
    ("wins_goalie", lambda r: r["w"]),
    ("quality_starts", lambda r: r["qs"]),
    ("games_goalie", lambda r: r["gp"]),
    ("losses_goalie", lambda r: r["l"]),
    ("ot_losses", lambda r: r["otl"]),
    ("goals_against_avg", lambda r: "%.2f" % (60.0 * r["ga"] / r["min"]) if r["min"] else ""),
    ("shots_against", lambda r: r["sa"]),
    ("saves", lambda r: r["sa"] - r["ga"]),
    ("shutouts", lambda r: r["so"]),
    ("save_pct", lambda r: ("%.3f" % ((r["sa"] - r["ga"]) / r["sa"])).lstrip("0") if r["sa"] else ""),
    ("min_goalie", lambda r: r["min"]),
    ("goals_against", lambda r: r["ga"]),
]
GOALIE_TAIL = ["goals", "assists", "points"]

SKATER_LEADERS = {"goals", "assists", "points"}
GOALIE_LEADERS = {"wins_goalie", "shutouts"}
SUMMED = ["gp", "g", "a", "plus_minus", "ppg", "shg", "gwg", "ppa", "sha", "shots", "blk", "hit", "pim", "fow", "fol",
          "gs", "w", "l", "otl", "qs", "sa", "ga", "so", "min", "toi_s"]


def read_rows(filename):
    """The CSV rows with numbers as ints; a skater's toi (average m:ss) becomes toi_s, the season's seconds."""
    rows = []
    with open(os.path.join(HERE, filename), encoding="utf-8", newline="") as f:
        for row in csv.DictReader(f):
            for key, value in list(row.items()):
                if re.fullmatch(r"-?\d+", value):
                    row[key] = int(value)
            if "toi" in row:
                m, s = row.pop("toi").split(":")
                row["toi_s"] = (int(m) * 60 + int(s)) * row["gp"]
            rows.append(row)
    return rows


def with_totals(rows):
    """Like the site: a player with rows for several teams gets a first row "<n>TM" summing them."""
    out = []
    for i, row in enumerate(rows):
        same = [r for r in rows if r["id"] == row["id"]]
        if len(same) > 1 and same[0] is row:
            total = dict(row)
            total["team"] = "%dTM" % len(same)
            for key in SUMMED:
                if key in row:
                    total[key] = sum(r[key] for r in same)
            out.append(total)
        out.append(row)
    return out


def leaders(rows, cells, names):
    """The top value of each leader column, over the rows that are not "<n>TM" totals."""
    best = {}
    for name, value in cells:
        if name in names:
            best[name] = max(value(r) for r in rows if not r["team"].endswith("TM"))
    return best


def cell(name, value, best):
    text = html.escape(str(value))
    if name in best and value == best[name]:
        text = "<strong>" + text + "</strong>"
    return '<td class="right" data-stat="%s">%s</td>' % (name, text)


def name_cells(rank, row, season):
    first, last = row["name"].split(" ", 1)
    team = row["team"]
    if team.endswith("TM"):
        team_cell = '<td class="left" data-stat="team_name_abbr">%s</td>' % team
    else:
        team_cell = '<td class="left" data-stat="team_name_abbr"><a href="/teams/%s/%s.html">%s</a></td>' % (team, season, team)
    return ('<th scope="row" class="right" data-stat="ranker">%d</th>'
            '<td class="left" data-append-csv="%s" data-stat="name_display" csk="%s,%s"><a href="/players/%s/%s.html">%s</a></td>'
            % (rank, row["id"], html.escape(last), html.escape(first), row["id"][0], row["id"], html.escape(row["name"])) + team_cell)


def page(kind, season):
    skaters = kind == "skaters"
    rows = with_totals(read_rows("skaters.csv" if skaters else "goalies.csv"))
    cells = SKATER_CELLS if skaters else GOALIE_CELLS
    best = leaders(rows, cells, SKATER_LEADERS if skaters else GOALIE_LEADERS)
    names = ["ranker", "name_display", "team_name_abbr"] + (["pos"] if skaters else []) + [c[0] for c in cells]
    if not skaters:
        names += GOALIE_TAIL + ["pen_min"]
    out = ['<!DOCTYPE html>\n<html lang="en"><head><meta charset="utf-8"><title>%d-%02d NHL %s Statistics</title></head><body>'
           % (int(season) - 1, int(season) % 100, "Skater" if skaters else "Goalie"),
           '<table class="stats_table" id="player_stats"><thead><tr>'
           + "".join('<th data-stat="%s">%s</th>' % (n, n) for n in names) + "</tr></thead><tbody>"]
    rank = 0
    previous = None
    for row in rows:
        if row["id"] != previous:
            rank += 1
            previous = row["id"]
        line = "<tr>" + name_cells(rank, row, season)
        if skaters:
            line += '<td class="center" data-stat="pos">%s</td>' % row["pos"]
        line += "".join(cell(name, value(row), best) for name, value in cells)
        if not skaters:
            line += "".join('<td class="right" data-stat="%s">0</td>' % n for n in GOALIE_TAIL)
            line += cell("pen_min", row["pim"], {})
        out.append(line + "</tr>")
    out.append("</tbody></table>\n</body></html>\n")
    return "\n".join(out)


class Handler(BaseHTTPRequestHandler):
    season = "2026"

    def do_GET(self):
        m = re.fullmatch(r"/leagues/NHL_(\d{4})_(skaters|goalies)\.html", self.path)
        if not m or m.group(1) != self.season:
            self.send_error(404, "Only NHL_%s_skaters.html and NHL_%s_goalies.html are served" % (self.season, self.season))
            return
        body = page(m.group(2), self.season).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        sys.stderr.write("nhlsite: " + (fmt % args) + "\n")


def main():
    parser = argparse.ArgumentParser(description="Local stand-in for the NHL statistics site.")
    parser.add_argument("--port", type=int, default=8765, help="0 picks a free port")
    parser.add_argument("--season", default="2026", help="the season's end year, as in NHL_2026_skaters.html")
    args = parser.parse_args()
    Handler.season = args.season
    server = HTTPServer(("127.0.0.1", args.port), Handler)
    print("http://127.0.0.1:%d/leagues/" % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
