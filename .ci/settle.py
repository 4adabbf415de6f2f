#!/usr/bin/env python3
"""Brings into the build every file of src/ that compiles: rewrites the NotYetBuilding ItemGroup of
src/Elsanex.csproj so that the normal build is green and holds as many files as compile.
Run from the repository root.
  settle.py            files now in NotYetBuilding are tried again; those that keep failing stay out
  settle.py FILE...    only these files (paths under src/) are tried
A file is tried with its Designer file (A.cs with A.Designer.cs): they join or stay out together."""
import glob, os, re, subprocess, sys

PROJ = 'src/Elsanex.csproj'
ERR = re.compile(r"^(?P<path>[^(\n]+)\(\d+,\d+\): error CS\d+")

def stem(f):
    return re.sub(r'(\.designer|\.Designer)?\.cs$', '', f)

def read_excluded():
    txt = open(PROJ, encoding='utf-8').read()
    m = re.search(r'<ItemGroup Label="NotYetBuilding"[^>]*>\n(.*?)  </ItemGroup>', txt, re.S)
    return set(x.replace('\\', '/') for x in re.findall(r'Remove="([^"]+)"', m.group(1)))

def write_excluded(excluded):
    txt = open(PROJ, encoding='utf-8').read()
    items = ''.join('    <Compile Remove="%s" />\n' % f.replace('/', '\\') for f in sorted(excluded))
    txt = re.sub(r'(<ItemGroup Label="NotYetBuilding"[^>]*>\n)(.*?)(  </ItemGroup>)',
                 lambda m: m.group(1) + items + m.group(3), txt, flags=re.S)
    open(PROJ, 'w', encoding='utf-8').write(txt)

def failing(excluded):
    """Builds with these files out; returns the src files with errors (None if errors lie outside src)."""
    write_excluded(excluded)
    r = subprocess.run(['dotnet', 'build', PROJ, '-clp:ErrorsOnly;NoSummary', '-nologo'], capture_output=True, text=True)
    bad = set()
    for line in (r.stdout + r.stderr).splitlines():
        m = ERR.match(line.strip())
        if m:
            p = os.path.relpath(os.path.abspath(m['path']), 'src').replace('\\', '/')
            if p.startswith('..'):
                print(line)
                return None
            bad.add(p)
    if r.returncode != 0 and not bad:
        print((r.stdout + r.stderr)[-2000:])
        return None
    return bad

def main():
    files = sorted(os.path.relpath(p, 'src').replace('\\', '/') for p in glob.glob('src/**/*.cs', recursive=True)
                   if '/obj/' not in p and '/bin/' not in p)
    groups = {}
    for f in files:
        groups.setdefault(stem(f), set()).add(f)
    excluded = read_excluded()
    cands = set(excluded) if len(sys.argv) < 2 else set(a[4:] if a.startswith('src/') else a for a in sys.argv[1:])
    cands = set().union(*[groups[stem(c)] for c in cands]) if cands else set()
    if len(sys.argv) < 2:
        # files in the build that fail now are tried again like the others
        now_bad = failing(excluded)
        if now_bad is None:
            sys.exit(1)
        for b in now_bad:
            cands |= groups[stem(b)]
    fixed_out = excluded - cands
    out = set(cands)      # candidates still out
    pending = [set(cands)]  # sets of candidates to try together
    while pending:
        trial = pending.pop()
        if not trial:
            continue
        tryout = fixed_out | (out - trial)
        while True:
            bad = failing(tryout)
            if bad is None:
                write_excluded(fixed_out | out)
                sys.exit(1)
            if not bad:
                out -= trial
                print('joined %d, %d still out' % (len(trial), len(out)))
                break
            blamed = set()
            for b in bad & trial:
                blamed |= groups[stem(b)]
            if blamed:
                trial -= blamed
                tryout |= blamed
                if not trial:
                    break
                continue
            # errors only in files already built: one of the trial files causes them; halve the trial
            if len(trial) <= len(groups[stem(next(iter(trial)))]):
                break
            keys = sorted(set(stem(t) for t in trial))
            half = set().union(*[groups[k] for k in keys[:len(keys) // 2]])
            pending.append(trial - half)
            pending.append(half)
            break
    write_excluded(fixed_out | out)
    if failing(fixed_out | out):
        print('not green; check by hand')
        sys.exit(1)
    print('built %d of %d files' % (len(files) - len(fixed_out | out), len(files)))

main()
