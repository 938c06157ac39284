#!/usr/bin/env python3
"""Writes a database-first model (CSDL, SSDL, MSL) and its SQLite schema from the EF6 entity classes of a part.
usage (from the repository root): python3 tools/edmgen.py tools/hrms-model.json
Each entity's key is its first property unless "keys" names it; a navigation's foreign key is found by name unless
"fks" names it; "skipnav" leaves navigations unmapped; "views" are SQL views. What the schema file holds after its
line "-- Stored procedures" is kept as it is."""
import json, os, re, sys
from xml.sax.saxutils import escape

cfg = json.load(open(sys.argv[1]))
CS_TYPES = {'long': 'Int64', 'int': 'Int32', 'short': 'Int16', 'byte': 'Byte', 'string': 'String', 'bool': 'Boolean',
            'System.DateTime': 'DateTime', 'DateTime': 'DateTime', 'decimal': 'Decimal', 'double': 'Double',
            'float': 'Single', 'System.Guid': 'Guid', 'Guid': 'Guid', 'byte[]': 'Binary', 'System.TimeSpan': 'Time',
            'TimeSpan': 'Time'}
STORE = {'Int64': 'integer', 'Int32': 'int', 'Int16': 'smallint', 'Byte': 'tinyint', 'String': 'nvarchar',
         'Boolean': 'bit', 'DateTime': 'datetime', 'Decimal': 'decimal', 'Double': 'float', 'Single': 'real',
         'Guid': 'uniqueidentifier', 'Binary': 'blob', 'Time': 'time'}
DDL = {'integer': 'INTEGER', 'int': 'INTEGER', 'smallint': 'INTEGER', 'tinyint': 'INTEGER', 'nvarchar': 'TEXT',
       'bit': 'BOOLEAN', 'datetime': 'DATETIME', 'decimal': 'DECIMAL', 'float': 'REAL', 'real': 'REAL',
       'uniqueidentifier': 'TEXT', 'blob': 'BLOB', 'time': 'TIMESPAN'}

prop_re = re.compile(r'public\s+(virtual\s+)?([A-Za-z0-9_.<>\[\]]+)\s+([A-Za-z0-9_]+)\s*\{\s*get;\s*set;\s*\}')
class_re = re.compile(r'public\s+(?:partial\s+)?class\s+([A-Za-z0-9_]+)')

entities = {}  # name -> {"props":[(name,edm,nullable)], "refs":[(nav,type)], "colls":[(nav,type)]}
order = []
for d in cfg['src']:
    for fn in sorted(os.listdir(d)):
        if not fn.endswith('.cs'):
            continue
        text = open(os.path.join(d, fn), encoding='utf-8-sig').read()
        m = class_re.search(text)
        if not m or 'DbContext' in text[m.end():m.end() + 40]:
            continue
        name = m.group(1)
        if name in cfg.get('exclude', []) or (cfg.get('exclude_suffix') and name.endswith(cfg['exclude_suffix'])):
            continue
        e = {'props': [], 'refs': [], 'colls': []}
        for pm in prop_re.finditer(text):
            virt, typ, pname = pm.groups()
            nm = re.match(r'(?:System\.)?Nullable<(.+)>$', typ)
            if virt:
                cm = re.match(r'ICollection<(.+)>$', typ)
                if cm:
                    e['colls'].append((pname, cm.group(1)))
                else:
                    e['refs'].append((pname, typ))
            elif nm:
                e['props'].append((pname, CS_TYPES[nm.group(1)], True))
            elif typ in CS_TYPES:
                e['props'].append((pname, CS_TYPES[typ], typ in ('string', 'byte[]')))
        if name in entities:
            continue
        entities[name] = e
        order.append(name)

keys = {}
for n in order:
    k = cfg.get('keys', {}).get(n)
    keys[n] = k.split(',') if k else [entities[n]['props'][0][0]]

def ptype(ent, p):
    for name, edm, nul in entities[ent]['props']:
        if name == p:
            return edm, nul
    raise KeyError(ent + '.' + p)

def norm(s):
    return re.sub(r'^(fk_?)', '', s.lower()).replace('_id', '').replace('_', '')

# associations
assocs = []  # (name, principal, dependent, fk, pnav, dnav, nullable)
used_colls = set()
for a in order:
    for nav, b in entities[a]['refs']:
        if a + '.' + nav in cfg.get('skipnav', []):
            continue
        if b not in entities:
            print('skip nav', a, nav, b, file=sys.stderr)
            continue
        fk = cfg.get('fks', {}).get(a + '.' + nav)
        if not fk:
            bk = keys[b][0]
            bt = ptype(b, bk)[0]
            cands = [p for p, t, nul in entities[a]['props'] if p.lower().startswith('fk') and t == bt]
            base = re.sub(r'\d+$', '', nav)
            scored = []
            for c in cands:
                s = 0
                if norm(c) == norm(bk): s += 4
                if norm(c) == norm(base) or norm(c) == norm(b): s += 3
                if norm(bk) in norm(c) or norm(c) in norm(bk): s += 1
                if norm(base) in norm(c): s += 1
                scored.append((s, c))
            scored.sort(key=lambda x: -x[0])
            if not scored or scored[0][0] == 0 or (len(scored) > 1 and scored[1][0] == scored[0][0]):
                print('AMBIGUOUS FK', a + '.' + nav, '->', b, scored, file=sys.stderr)
                if not scored:
                    continue
            fk = scored[0][1]
        inv = cfg.get('inverse', {}).get(a + '.' + nav)
        if inv is None:
            colls = [c for c, t in entities[b]['colls'] if t == a and (b, c) not in used_colls and b + '.' + c not in cfg.get('skipnav', [])]
            refs_same = [r for r, t in entities[a]['refs'] if t == b]
            if colls:
                if len(refs_same) == 1 and len(colls) == 1:
                    inv = colls[0]
                else:
                    idx = refs_same.index(nav)
                    cands = [c for c in colls if re.sub(r'\D', '', c) == re.sub(r'\D', '', nav)]
                    inv = cands[0] if cands else (colls[0] if len(colls) == 1 else None)
                    if not cands:
                        print('GUESS inverse', a + '.' + nav, inv, colls, file=sys.stderr)
        elif inv == '':
            inv = None
        else:
            inv = inv.split('.')[-1]
        if inv:
            used_colls.add((b, inv))
        nul = ptype(a, fk)[1]
        assocs.append(('FK_%s_%s_%s' % (a, nav, b), b, a, fk, inv, nav, nul))

for b in order:
    for c, t in entities[b]['colls']:
        if (b, c) not in used_colls and t in entities and b + '.' + c not in cfg.get('skipnav', []):
            print('UNPAIRED collection', b + '.' + c, t, file=sys.stderr)

ns, cont, name = cfg['namespace'], cfg['container'], cfg['name']
views = cfg.get('views', {})
noid = set(cfg.get('noidentity', [])) | set(views)
named = dict((t, n) for t, n in re.findall(r'DbSet<(\w+)>\s+(\w+)', open(cfg['context']).read())) if cfg.get('context') else {}
sets = {n: named.get(n, n) for n in order}

def facets(edm, nul):
    s = '' if nul else ' Nullable="false"'
    return s

def ident(n, p, edm):
    return len(keys[n]) == 1 and keys[n][0] == p and edm in ('Int64', 'Int32', 'Int16') and n not in noid

csdl = ['<?xml version="1.0" encoding="utf-8"?>',
        '<Schema Namespace="%s" Alias="Self" annotation:UseStrongSpatialTypes="false" xmlns:annotation="http://schemas.microsoft.com/ado/2009/02/edm/annotation" xmlns="http://schemas.microsoft.com/ado/2009/11/edm">' % ns,
        '  <EntityContainer Name="%s" annotation:LazyLoadingEnabled="true">' % cont]
for n in order:
    csdl.append('    <EntitySet Name="%s" EntityType="Self.%s" />' % (sets[n], n))
for an, p, d, fk, pn, dn, nul in assocs:
    csdl.append('    <AssociationSet Name="%s" Association="Self.%s"><End Role="%s" EntitySet="%s" /><End Role="%s" EntitySet="%s" /></AssociationSet>' % (an, an, 'P', sets[p], 'D', sets[d]))
for f in cfg.get('functions', []):
    csdl.append('    <FunctionImport Name="%s" ReturnType="Collection(Self.%s)">' % (f['name'], f['result']))
    for pn_, pt in f['params']:
        csdl.append('      <Parameter Name="%s" Mode="In" Type="%s" />' % (pn_, pt))
    csdl.append('    </FunctionImport>')
csdl.append('  </EntityContainer>')
for n in order:
    e = entities[n]
    csdl.append('  <EntityType Name="%s">' % n)
    csdl.append('    <Key>%s</Key>' % ''.join('<PropertyRef Name="%s" />' % k for k in keys[n]))
    for p, edm, nul in e['props']:
        extra = ' annotation:StoreGeneratedPattern="Identity"' if ident(n, p, edm) else ''
        csdl.append('    <Property Name="%s" Type="%s"%s%s />' % (p, edm, facets(edm, nul and p not in keys[n]), extra))
    for an, p, d, fk, pn, dn, nul in assocs:
        if d == n:
            csdl.append('    <NavigationProperty Name="%s" Relationship="Self.%s" FromRole="D" ToRole="P" />' % (dn, an))
        if p == n and pn:
            csdl.append('    <NavigationProperty Name="%s" Relationship="Self.%s" FromRole="P" ToRole="D" />' % (pn, an))
    csdl.append('  </EntityType>')
for ct in cfg.get('complex', []):
    csdl.append('  <ComplexType Name="%s">' % ct['name'])
    for p, edm in ct['props']:
        csdl.append('    <Property Name="%s" Type="%s" Nullable="true" />' % (p, edm))
    csdl.append('  </ComplexType>')
for an, p, d, fk, pn, dn, nul in assocs:
    csdl.append('  <Association Name="%s"><End Role="P" Type="Self.%s" Multiplicity="%s" /><End Role="D" Type="Self.%s" Multiplicity="*" />' % (an, p, '0..1' if nul else '1', d))
    csdl.append('    <ReferentialConstraint><Principal Role="P"><PropertyRef Name="%s" /></Principal><Dependent Role="D"><PropertyRef Name="%s" /></Dependent></ReferentialConstraint></Association>' % (keys[p][0], fk))
csdl.append('</Schema>')

sns = ns + '.Store'
ssdl = ['<?xml version="1.0" encoding="utf-8"?>',
        '<Schema Namespace="%s" Provider="System.Data.SQLite.EF6" ProviderManifestToken="ISO8601" Alias="Self" xmlns:store="http://schemas.microsoft.com/ado/2007/12/edm/EntityStoreSchemaGenerator" xmlns:customannotation="http://schemas.microsoft.com/ado/2013/11/edm/customannotation" xmlns="http://schemas.microsoft.com/ado/2009/11/edm/ssdl">' % sns]
for n in order:
    e = entities[n]
    ssdl.append('  <EntityType Name="%s">' % n)
    ssdl.append('    <Key>%s</Key>' % ''.join('<PropertyRef Name="%s" />' % k for k in keys[n]))
    for p, edm, nul in e['props']:
        extra = ' StoreGeneratedPattern="Identity"' if ident(n, p, edm) else ''
        ssdl.append('    <Property Name="%s" Type="%s"%s%s />' % (p, STORE[edm], '' if nul and p not in keys[n] else ' Nullable="false"', extra))
    ssdl.append('  </EntityType>')
for f in cfg.get('functions', []):
    ssdl.append('  <Function Name="%s" Aggregate="false" BuiltIn="false" NiladicFunction="false" IsComposable="false" ParameterTypeSemantics="AllowImplicitConversion" Schema="dbo">' % f['name'])
    if f.get('sql'):
        ssdl.append('    <CommandText>%s</CommandText>' % escape(f['sql']))
    for pn_, pt in f['params']:
        ssdl.append('    <Parameter Name="%s" Type="%s" Mode="In" />' % (pn_, STORE[pt]))
    ssdl.append('  </Function>')
ssdl.append('  <EntityContainer Name="%sStoreContainer">' % ns)
for n in order:
    ssdl.append('    <EntitySet Name="%s" EntityType="Self.%s" store:Type="%s" Table="%s" />' % (n, n, 'Views' if n in views else 'Tables', n))
ssdl.append('  </EntityContainer>')
ssdl.append('</Schema>')

msl = ['<?xml version="1.0" encoding="utf-8"?>',
       '<Mapping Space="C-S" xmlns="http://schemas.microsoft.com/ado/2009/11/mapping/cs">',
       '  <EntityContainerMapping StorageEntityContainer="%sStoreContainer" CdmEntityContainer="%s">' % (ns, cont)]
for n in order:
    msl.append('    <EntitySetMapping Name="%s"><EntityTypeMapping TypeName="%s.%s"><MappingFragment StoreEntitySet="%s">' % (sets[n], ns, n, n))
    for p, edm, nul in entities[n]['props']:
        msl.append('      <ScalarProperty Name="%s" ColumnName="%s" />' % (p, p))
    msl.append('    </MappingFragment></EntityTypeMapping></EntitySetMapping>')
for f in cfg.get('functions', []):
    msl.append('    <FunctionImportMapping FunctionImportName="%s" FunctionName="%s.%s"><ResultMapping><ComplexTypeMapping TypeName="%s.%s">' % (f['name'], sns, f['name'], ns, f['result']))
    ct = [c for c in cfg['complex'] if c['name'] == f['result']][0]
    for p, edm in ct['props']:
        msl.append('      <ScalarProperty Name="%s" ColumnName="%s" />' % (p, p))
    msl.append('    </ComplexTypeMapping></ResultMapping></FunctionImportMapping>')
msl.append('  </EntityContainerMapping>')
msl.append('</Mapping>')

ddl = ['-- SQLite schema of the %s database (tables the model maps, in the model\'s column names).' % name]
for n in order:
    if n in views:
        continue
    cols = []
    for p, edm, nul in entities[n]['props']:
        st = STORE[edm]
        if ident(n, p, edm):
            cols.append('  "%s" INTEGER PRIMARY KEY AUTOINCREMENT' % p)
        else:
            cols.append('  "%s" %s%s' % (p, DDL[st], '' if nul or p in keys[n] else ' NOT NULL'))
    if not any(ident(n, p, edm) for p, edm, nul in entities[n]['props']):
        cols.append('  PRIMARY KEY (%s)' % ', '.join('"%s"' % k for k in keys[n]))
    ddl.append('CREATE TABLE "%s" (\n%s\n);' % (n, ',\n'.join(cols)))
for n, sql in views.items():
    ddl.append('CREATE VIEW "%s" AS\n%s;' % (n, sql))

out = cfg['out']
for ext, lines in (('csdl', csdl), ('ssdl', ssdl), ('msl', msl)):
    open(os.path.join(out, '%s.%s' % (name, ext)), 'w').write('\n'.join(lines) + '\n')
schema = os.path.join(out, cfg.get('sqlname', name + '.sql'))
old = open(schema).read() if os.path.exists(schema) else ''
tail = old[old.index('-- Stored procedures'):] if '-- Stored procedures' in old else ''
open(schema, 'w').write('\n\n'.join(ddl) + '\n' + ('\n' + tail if tail else ''))
print('entities', len(order), 'associations', len(assocs), file=sys.stderr)
