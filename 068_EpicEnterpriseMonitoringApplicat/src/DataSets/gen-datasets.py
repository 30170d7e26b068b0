#!/usr/bin/env python3
# Compact spec -> .xsd -> xsd /d -> MS-style typed DataSet (.Designer.cs)
# Spec: "DS Name" ; "T Table" ; " col type [key] [auto] [req]" ; "R Name Parent.col Child.col"
import sys, re, subprocess, os
XT = {'int':'xs:int','long':'xs:long','string':'xs:string','bool':'xs:boolean','DateTime':'xs:dateTime','double':'xs:double',
      'decimal':'xs:decimal','short':'xs:short','byte':'xs:unsignedByte','bytes':'xs:base64Binary','Guid':'msdata:Guid','float':'xs:float','TimeSpan':'xs:duration'}
def standalone(s, dsname):
    # Lift the tables, rows, events and delegates out of the holder DataSet into the namespace.
    start = s.index('public partial class %s : System.Data.DataSet' % dsname)
    attr = s.rfind('\n', 0, s.rfind('[System.Serializable()]', 0, start))
    body_open = s.index('{', start)
    depth = 0; i = body_open
    while True:
        if s[i] == '{': depth += 1
        elif s[i] == '}':
            depth -= 1
            if depth == 0: break
        i += 1
    body = s[body_open + 1:i]
    keep = []
    pat = re.compile(r'\n(\s*)((?:\[[^\n]*\]\s*\n\s*)*)public (?:partial )?(?:class|delegate) ')
    pos = 0
    for m in pat.finditer(body):
        if m.start() < pos: continue
        j = m.end(); 
        if 'delegate' in body[m.start():m.end()]:
            e = body.index(';', j) + 1
        else:
            k = body.index('{', j); d = 0; e = k
            while True:
                if body[e] == '{': d += 1
                elif body[e] == '}':
                    d -= 1
                    if d == 0: break
                e += 1
            e += 1
        keep.append(body[m.start():e]); pos = e
    return s[:attr] + '\n' + '\n'.join(keep) + '\n' + s[i + 1:]

def gen(specfile, outdir, ns):
    dss = []; cur = None; tab = None
    for line in open(specfile):
        if not line.strip() or line.strip().startswith('#'): continue
        p = line.split()
        if p[0] in ('DS', 'SA'): cur = {'name': p[1], 'tables': [], 'rels': [], 'sa': p[0] == 'SA'}; dss.append(cur)
        elif p[0] == 'T': tab = {'name': p[1], 'cols': []}; cur['tables'].append(tab)
        elif p[0] == 'R': cur['rels'].append(p[1:])
        else: tab['cols'].append((p[0], p[1], set(p[2:])))
    for ds in dss:
        n = ds['name'] + ('Set' if ds['sa'] else ''); tns = 'http://tempuri.org/%s.xsd' % n
        x = ['<?xml version="1.0" encoding="utf-8"?>',
             '<xs:schema id="%s" targetNamespace="%s" xmlns="%s" xmlns:mstns="%s" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata" elementFormDefault="qualified">' % (n, tns, tns, tns),
             '  <xs:element name="%s" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">' % n,
             '    <xs:complexType>', '      <xs:choice minOccurs="0" maxOccurs="unbounded">']
        for t in ds['tables']:
            x.append('        <xs:element name="%s">' % t['name']); x.append('          <xs:complexType>'); x.append('            <xs:sequence>')
            for c, ty, fl in t['cols']:
                a = ''
                if 'auto' in fl: a += ' msdata:AutoIncrement="true" msdata:AutoIncrementSeed="-1" msdata:AutoIncrementStep="-1"'
                if ty == 'Guid': a += ' msdata:DataType="System.Guid, mscorlib" type="xs:string"'
                else: a += ' type="%s"' % XT[ty]
                if ty == 'bool' and 'key' not in fl: a += ' default="false"'
                for f in fl:
                    if f.startswith('default='): a += ' default="%s"' % f[8:]
                if not ('key' in fl or 'req' in fl): a += ' minOccurs="0"'
                x.append('              <xs:element name="%s"%s />' % (c, a))
            x.append('            </xs:sequence>'); x.append('          </xs:complexType>'); x.append('        </xs:element>')
        x += ['      </xs:choice>', '    </xs:complexType>']
        for t in ds['tables']:
            keys = [c for c, ty, fl in t['cols'] if 'key' in fl]
            if keys:
                x.append('    <xs:unique name="%s_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">' % t['name'])
                x.append('      <xs:selector xpath=".//mstns:%s" />' % t['name'])
                for k in keys: x.append('      <xs:field xpath="mstns:%s" />' % k)
                x.append('    </xs:unique>')
        x.append('  </xs:element>')
        if ds['rels']:
            x.append('  <xs:annotation><xs:appinfo>')
            for r in ds['rels']:
                pt, pc = r[1].split('.'); ct, cc = r[2].split('.')
                x.append('      <msdata:Relationship name="%s" msdata:parent="%s" msdata:child="%s" msdata:parentkey="%s" msdata:childkey="%s" />' % (r[0], pt, ct, pc, cc))
            x.append('  </xs:appinfo></xs:annotation>')
        x.append('</xs:schema>')
        xsd = os.path.join(outdir, n + '.xsd'); open(xsd, 'w').write('\n'.join(x) + '\n')
        tmp = '/tmp/xsdt/out'; os.makedirs(tmp, exist_ok=True)
        subprocess.run(['xsd', xsd, '/d', '/n:' + (ns + '.' + ds['name'] if ds['sa'] else ns), '/o:' + tmp], check=True, stdout=subprocess.DEVNULL)
        s = open(os.path.join(tmp, n + '.cs')).read()
        s = re.sub(r'public class (\w+)DataTable : System\.Data\.DataTable, System\.Collections\.IEnumerable',
                   r'public partial class \1DataTable : System.Data.TypedTableBase<\1Row>', s)
        s = re.sub(r'\n\s*public System\.Collections\.IEnumerator GetEnumerator\(\) \{\n\s*return this\.Rows\.GetEnumerator\(\);\n\s*\}\n', '\n', s)
        s = s.replace('internal System.Data.DataColumn', 'public System.Data.DataColumn')
        s = re.sub(r'internal (\w+)DataTable\(\) :', r'public \1DataTable() :', s)
        s = re.sub(r'base\(("\w+")\) \{', r'base() {\n                this.TableName = \1;', s)
        s = s.replace('base(table.TableName) {', 'base() {\n                this.TableName = table.TableName;')
        s = re.sub(r'public class (\w+) : System\.Data\.DataSet', r'public partial class \1 : System.Data.DataSet', s)
        s = re.sub(r'public class (\w+Row) : System\.Data\.DataRow', r'public partial class \1 : System.Data.DataRow', s)
        # String columns read DBNull as null (the nullValue "_null" of the Visual Studio designer).
        s = re.sub(r'try \{\s*return \(\(string\)\(this\[(this\.table\w+\.\w+Column)\]\)\);\s*\}\s*catch \(System\.InvalidCastException e\) \{\s*throw new System\.Data\.StrongTypingException\("StrongTyping_CananotAccessDBNull", e\);\s*\}',
                   r'return this.IsNull(\1) ? null : ((string)(this[\1]));', s)
        s = s.replace('"StrongTyping_CananotAccessDBNull"', '"The value is DBNull."')
        s = s.replace('this.Locale = new System.Globalization.CultureInfo("en-US");', 'this.Locale = System.Globalization.CultureInfo.CurrentCulture;')
        if ds['sa']:
            s = standalone(s, n)
            os.remove(xsd)
            xsd = os.path.join(outdir, ds['name'] + '.xsd'); open(xsd, 'w').write('\n'.join(x).replace(n, ds['name']) + '\n')
            n = ds['name']
        hdr = '// Typed DataSet %s, generated from %s.xsd by gen-datasets.py, in the Visual Studio shape\n// (TypedTableBase tables, public column properties).\n' % (n, n)
        open(os.path.join(outdir, n + '.Designer.cs'), 'w').write(hdr + s)
gen(sys.argv[1], sys.argv[2], sys.argv[3])
