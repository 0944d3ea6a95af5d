// Part of the stand-in for the native solver library (libsolvetia.so): the model store. Models and
// their copies, variables, linear and range constraints, the matrix, quadratic parts, SOS, general
// and nonlinear constraints, objectives, names, deletions and the update (range columns, counts).
#include "solvetia.h"

#include <algorithm>
#include <cmath>
#include <cstdlib>
#include <cstring>
#include <strings.h>

namespace {

template <class T> void put(T *p, T v) {
  if (p) *p = v;
}

int bad_index(const char *what, int i) {
  return error(INDEX_OUT_OF_RANGE, "Index %d out of range for %s", i, what);
}

int check_range(int i, size_t n, const char *what) {
  return i < 0 || i >= (int)n ? bad_index(what, i) : 0;
}

int check_vars(Model *m, int n, const int *ind) {
  if (n > 0 && !ind) return error(NULL_ARGUMENT, "NULL variable index array");
  for (int k = 0; k < n; k++)
    if (int e = check_range(ind[k], m->vars.size(), "variables")) return e;
  return 0;
}

int check_sense(char sense) {
  if (sense == '<' || sense == '>' || sense == '=') return 0;
  return error(INVALID_ARGUMENT, "Invalid constraint sense '%c'", sense);
}

void add_coef(std::map<int, double> &row, int j, double v) {
  double &c = row[j];
  c += v;
  if (c == 0) row.erase(j);
}

// Start of item i's entries in a beg/ind/val layout of n items (numnz entries; beg unused when 0).
int first(const int *beg, int i, int numnz, int n = -1) {
  if (numnz <= 0) return 0;
  return i == n ? numnz : beg[i];
}

Var new_var(Model *m, double obj, double lb, double ub, char vtype, const char *name) {
  Var v;
  v.obj.assign(std::max<size_t>(1, m->objs.size()), 0.0);
  v.obj[0] = obj;
  v.lb = lb;
  v.ub = ub;
  v.vtype = vtype;
  v.name = name ? name : "";
  return v;
}

// NL arrays in the layout of the wrapper's array form: opcodes 0..19, var indices for opcode 1.
int check_tree(Model *m, int n, const int *opcode, const double *data, const int *parent) {
  if (n <= 0) return error(INVALID_ARGUMENT, "Empty nonlinear expression");
  if (!opcode || !data || !parent) return error(NULL_ARGUMENT, "NULL nonlinear expression array");
  for (int i = 0; i < n; i++) {
    if (opcode[i] < 0 || opcode[i] > 19) return error(INVALID_ARGUMENT, "Invalid opcode %d", opcode[i]);
    if (parent[i] < -1 || parent[i] >= n) return error(INVALID_ARGUMENT, "Invalid parent %d", parent[i]);
    if (opcode[i] != 1) continue;
    double d = data[i];
    if (!(d >= 0 && d < (double)m->vars.size() && d == std::floor(d)))
      return error(INDEX_OUT_OF_RANGE, "Variable index %g out of range in nonlinear expression", d);
  }
  return 0;
}

NLTree make_tree(int n, const int *opcode, const double *data, const int *parent) {
  NLTree t;
  t.opcode.assign(opcode, opcode + n);
  t.data.assign(data, data + n);
  t.parent.assign(parent, parent + n);
  return t;
}

void get_tree(const NLTree &t, int *nnodesP, int *opcode, double *data, int *parent) {
  put(nnodesP, (int)t.opcode.size());
  if (opcode) std::copy(t.opcode.begin(), t.opcode.end(), opcode);
  if (data) std::copy(t.data.begin(), t.data.end(), data);
  if (parent) std::copy(t.parent.begin(), t.parent.end(), parent);
}

template <class T> int find_name(const std::vector<T> &items, const char *name, int *indexP) {
  put(indexP, -1);
  if (!name) return 0;
  for (size_t i = 0; i < items.size(); i++)
    if (items[i].name == name) {
      put(indexP, (int)i);
      break;
    }
  return 0;
}

// Marks the indices given to a GRBdel* call; they must be valid.
int marks(int num, const int *ind, size_t n, const char *what, std::vector<char> &del) {
  del.assign(n, 0);
  if (num > 0 && !ind) return error(NULL_ARGUMENT, "NULL index array");
  for (int k = 0; k < num; k++) {
    if (int e = check_range(ind[k], n, what)) return e;
    del[ind[k]] = 1;
  }
  return 0;
}

template <class T> void erase_marked(std::vector<T> &items, const std::vector<char> &del) {
  size_t w = 0;
  for (size_t i = 0; i < items.size(); i++)
    if (!del[i]) {
      if (w != i) items[w] = std::move(items[i]);
      w++;
    }
  items.resize(w);
}

// GRBdel* of SOS, quadratic, general and nonlinear constraints.
template <class T> int delete_items(Model *m, std::vector<T> &items, int num, const int *ind, const char *what) {
  std::vector<char> del;
  if (int e = marks(num, ind, items.size(), what, del)) return e;
  erase_marked(items, del);
  m->changed = true;
  return 0;
}

// ---- remapping var indices after GRBdelvars (nw[j]: new index of var j, -1 when deleted) ----

int remap(const std::vector<int> &nw, int j) {
  return j >= 0 && j < (int)nw.size() ? nw[j] : -1;
}

void remap_row(std::map<int, double> &row, const std::vector<int> &nw) {
  std::map<int, double> r;
  for (auto &t : row)
    if (remap(nw, t.first) >= 0) r[remap(nw, t.first)] = t.second;
  row.swap(r);
}

void remap_terms(std::vector<int> &qrow, std::vector<int> &qcol, std::vector<double> &qval,
                 const std::vector<int> &nw) {
  size_t w = 0;
  for (size_t t = 0; t < qval.size(); t++) {
    int i = remap(nw, qrow[t]), j = remap(nw, qcol[t]);
    if (i < 0 || j < 0) continue;
    qrow[w] = i;
    qcol[w] = j;
    qval[w] = qval[t];
    w++;
  }
  qrow.resize(w);
  qcol.resize(w);
  qval.resize(w);
}

void remap_list(std::vector<int> &ind, std::vector<double> *vals, const std::vector<int> &nw) {
  size_t w = 0;
  for (size_t t = 0; t < ind.size(); t++) {
    int j = remap(nw, ind[t]);
    if (j < 0) continue;
    ind[w] = j;
    if (vals) (*vals)[w] = (*vals)[t];
    w++;
  }
  ind.resize(w);
  if (vals) vals->resize(w);
}

void remap_tree(NLTree &t, const std::vector<int> &nw) {   // a deleted var becomes the constant 0
  for (size_t i = 0; i < t.opcode.size(); i++) {
    if (t.opcode[i] != 1) continue;
    int j = remap(nw, (int)t.data[i]);
    if (j < 0) {
      t.opcode[i] = 0;
      t.data[i] = 0;
    } else {
      t.data[i] = j;
    }
  }
}

// ---- general constraints ----

int add_gc(Model *m, GenConstr &g, const char *name) {
  g.name = name ? name : "";
  m->genconstrs.push_back(std::move(g));
  m->changed = true;
  return 0;
}

int unary_gc(Model *m, int type, const char *name, int xvar, int yvar, double a, const char *options) {
  CHECK_MODEL(m);
  if (int e = check_range(xvar, m->vars.size(), "variables")) return e;
  if (int e = check_range(yvar, m->vars.size(), "variables")) return e;
  GenConstr g;
  g.type = type;
  g.xvar = xvar;
  g.yvar = yvar;
  g.constant = a;
  g.options = options ? options : "";
  // The options' Name=value pairs set the constraint's attributes of the same names.
  static const char *const funcs[] = {"FuncPieces", "FuncPieceError", "FuncPieceLength", "FuncPieceRatio",
                                      "FuncNonlinear"};
  for (const char *p = g.options.c_str(); *(p += strspn(p, " \t,")); p += strcspn(p, " \t,"))
    for (const char *f : funcs)
      if (!strncasecmp(p, f, strlen(f)) && p[strlen(f)] == '=') g.num[f] = atof(p + strlen(f) + 1);
  return add_gc(m, g, name);
}

int list_gc(Model *m, int type, const char *name, int resvar, int nvars, const int *vars, double c) {
  CHECK_MODEL(m);
  if (int e = check_range(resvar, m->vars.size(), "variables")) return e;
  if (int e = check_vars(m, nvars, vars)) return e;
  GenConstr g;
  g.type = type;
  g.resvar = resvar;
  if (nvars > 0) g.vars.assign(vars, vars + nvars);
  g.constant = c;
  return add_gc(m, g, name);
}

const char *gc_names[] = {"MAX", "MIN", "ABS", "AND", "OR", "NORM", "NL", "INDICATOR", "PWL", "POLY",
                          "EXP", "EXPA", "LOG", "LOGA", "POW", "SIN", "COS", "TAN", "LOGISTIC"};

// The general constraint gc, which must have the given type.
int get_gc(Model *m, int gc, int type, GenConstr **g) {
  if (int e = check_range(gc, m->genconstrs.size(), "general constraints")) return e;
  *g = &m->genconstrs[gc];
  if ((*g)->type != type)
    return error(INVALID_ARGUMENT, "General constraint %d is of type %s, not %s", gc,
                 gc_names[(*g)->type], gc_names[type]);
  return 0;
}

int get_list_gc(Model *m, int gc, int type, int *resvarP, int *nvarsP, int *vars, double *cP) {
  CHECK_MODEL(m);
  GenConstr *g;
  if (int e = get_gc(m, gc, type, &g)) return e;
  put(resvarP, g->resvar);
  put(nvarsP, (int)g->vars.size());
  if (vars) std::copy(g->vars.begin(), g->vars.end(), vars);
  put(cP, g->constant);
  return 0;
}

int get_unary_gc(Model *m, int gc, int type, int *xvarP, int *yvarP, double *aP) {
  CHECK_MODEL(m);
  GenConstr *g;
  if (int e = get_gc(m, gc, type, &g)) return e;
  put(xvarP, g->xvar);
  put(yvarP, g->yvar);
  put(aP, g->constant);
  return 0;
}

}  // namespace

// ---- cross-file helpers ----

bool infinite(double b) {
  return std::fabs(b) >= BIG * (1 - 1e-9);
}

std::string var_name(Model *m, int j) {
  return m->vars[j].name.empty() ? "C" + std::to_string(j) : m->vars[j].name;
}

std::string row_name(Model *m, int i) {
  return m->constrs[i].name.empty() ? "R" + std::to_string(i) : m->constrs[i].name;
}

Model *model_new(Env *env) {
  Model *m = new Model();
  m->genv = env;
  env->refs++;
  m->env = env_copy(env);
  return m;
}

Model *model_copy(Model *src, Env *target) {
  Model *m = new Model();
  m->genv = target ? target : src->genv;
  m->genv->refs++;
  m->env = env_copy(target ? target : src->env);
  m->name = src->name;
  m->sense = src->sense;
  m->vars = src->vars;
  m->constrs = src->constrs;
  m->sos = src->sos;
  m->qconstrs = src->qconstrs;
  m->genconstrs = src->genconstrs;
  m->nlconstrs = src->nlconstrs;
  m->qrow = src->qrow;
  m->qcol = src->qcol;
  m->qval = src->qval;
  m->nlobj = src->nlobj;
  m->objs = src->objs;
  m->numscenarios = src->numscenarios;
  m->scennames = src->scennames;
  m->numstart = src->numstart;
  m->num = src->num;
  model_update(m);
  return m;
}

void model_update(Model *m) {
  for (Constr &c : m->constrs) {
    if (!c.rangepending) continue;
    c.rangepending = false;
    c.row[(int)m->vars.size()] = -1;
    m->vars.push_back(new_var(m, 0, c.rangelo, c.rangehi, 'C', ("Rg" + c.name).c_str()));
    m->changed = true;
  }
  size_t n[6] = {m->vars.size(), m->constrs.size(), m->sos.size(), m->qconstrs.size(),
                 m->genconstrs.size(), m->nlconstrs.size()};
  for (int k = 0; k < 6; k++) m->updated[k] = (int)n[k];
  if (m->changed) m->sol = Solution();
  m->changed = false;
}

void model_free(Model *m) {
  if (!m) return;
  m->terminate = true;
  if (m->worker.joinable()) m->worker.join();
  for (Env *e : m->concurrentenvs) env_release(e);
  for (Env *e : m->multiobjenvs) env_release(e);
  env_release(m->env);
  env_release(m->genv);
  delete m;
}

// ---- lifecycle ----

EXPORT int GRBaddvars(Model *m, int numvars, int numnz, const int *vbeg, const int *vind,
                      const double *vval, const double *obj, const double *lb, const double *ub,
                      const char *vtype, char **names);

EXPORT int GRBnewmodel(Env *env, Model **modelP, const char *name, int numvars, const double *obj,
                       const double *lb, const double *ub, const char *vtype, char **varnames) {
  if (modelP) *modelP = nullptr;
  if (!env || !modelP) return error(NULL_ARGUMENT, "NULL environment or model pointer");
  if (!env->started) return error(INVALID_ARGUMENT, "Environment not started");
  Model *m = model_new(env);
  m->name = name ? name : "";
  if (numvars > 0) {
    if (int e = GRBaddvars(m, numvars, 0, nullptr, nullptr, nullptr, obj, lb, ub, vtype, varnames)) {
      model_free(m);
      return e;
    }
  }
  model_update(m);
  *modelP = m;
  return 0;
}

EXPORT int GRBcopymodeltoenv(Model *m, Env *targetenv, Model **copyP) {
  if (copyP) *copyP = nullptr;
  CHECK_MODEL(m);
  if (!copyP) return error(NULL_ARGUMENT, "NULL copy pointer");
  if (targetenv && !targetenv->started) return error(INVALID_ARGUMENT, "Environment not started");
  *copyP = model_copy(m, targetenv);
  return 0;
}

EXPORT int GRBfreemodel(Model *m) {   // no CHECK_MODEL: a running async solve is stopped and joined
  if (!m) return error(NULL_ARGUMENT, "NULL model");
  model_free(m);
  return 0;
}

EXPORT Env *GRBgetenv(Model *m) {
  return m ? m->env : nullptr;
}

EXPORT int GRBupdatemodel(Model *m) {
  CHECK_MODEL(m);
  model_update(m);
  return 0;
}

EXPORT int GRBreset(Model *m, int clearall) {
  CHECK_MODEL(m);
  m->sol = Solution();
  if (!clearall) return 0;
  for (Var &v : m->vars) {
    v.start.clear();
    v.num.erase("VBasis");
    v.num.erase("PStart");
  }
  for (Constr &c : m->constrs) {
    c.num.erase("CBasis");
    c.num.erase("DStart");
  }
  return 0;
}

// Adds check every index; a deletion drops the terms of a deleted var and turns it into the
// constant 0 in NL trees. What is left to find: general constraints whose own var was deleted.
EXPORT int GRBcheckmodel(Model *m) {
  CHECK_MODEL(m);
  for (size_t i = 0; i < m->genconstrs.size(); i++) {
    const GenConstr &g = m->genconstrs[i];
    bool res = g.type <= 5 || g.type == 7, x = g.type == 2 || g.type >= 8;
    if ((res && g.resvar < 0) || (x && g.xvar < 0) || (!res && g.yvar < 0))
      return error(INDEX_OUT_OF_RANGE, "General constraint %d refers to a deleted variable", (int)i);
  }
  return 0;
}

// ---- variables and linear constraints ----

EXPORT int GRBaddvar(Model *m, int numnz, const int *vind, const double *vval, double obj, double lb,
                     double ub, char vtype, const char *name) {
  CHECK_MODEL(m);
  if (!vtype || !strchr("CBISN", vtype)) return error(INVALID_ARGUMENT, "Invalid variable type '%c'", vtype);
  if (numnz > 0 && !vval) return error(NULL_ARGUMENT, "NULL coefficient array");
  for (int k = 0; k < numnz; k++)
    if (int e = check_range(vind ? vind[k] : -1, m->constrs.size(), "constraints")) return e;
  int j = (int)m->vars.size();
  m->vars.push_back(new_var(m, obj, lb, ub, vtype, name));
  for (int k = 0; k < numnz; k++) add_coef(m->constrs[vind[k]].row, j, vval[k]);
  m->changed = true;
  return 0;
}

EXPORT int GRBaddvars(Model *m, int numvars, int numnz, const int *vbeg, const int *vind,
                      const double *vval, const double *obj, const double *lb, const double *ub,
                      const char *vtype, char **names) {
  CHECK_MODEL(m);
  if (numnz > 0 && (!vbeg || !vind || !vval)) return error(NULL_ARGUMENT, "NULL column arrays");
  for (int k = 0; k < numnz; k++)
    if (int e = check_range(vind[k], m->constrs.size(), "constraints")) return e;
  for (int i = 0; i < numvars; i++) {
    char t = vtype ? vtype[i] : 'C';
    if (!t || !strchr("CBISN", t)) return error(INVALID_ARGUMENT, "Invalid variable type '%c'", t);
  }
  for (int i = 0; i < numvars; i++) {
    char t = vtype ? vtype[i] : 'C';
    double u = ub ? ub[i] : (t == 'B' ? 1.0 : INF);
    int j = (int)m->vars.size();
    m->vars.push_back(new_var(m, obj ? obj[i] : 0, lb ? lb[i] : 0, u, t, names ? names[i] : nullptr));
    for (int k = first(vbeg, i, numnz); k < first(vbeg, i + 1, numnz, numvars); k++)
      add_coef(m->constrs[vind[k]].row, j, vval[k]);
  }
  m->changed = true;
  return 0;
}

EXPORT int GRBaddconstrs(Model *m, int numconstrs, int numnz, const int *cbeg, const int *cind,
                         const double *cval, const char *sense, const double *rhs, char **names) {
  CHECK_MODEL(m);
  if (numnz > 0 && (!cbeg || !cind || !cval)) return error(NULL_ARGUMENT, "NULL row arrays");
  if (int e = check_vars(m, numnz, cind)) return e;
  for (int i = 0; sense && i < numconstrs; i++)
    if (int e = check_sense(sense[i])) return e;
  for (int i = 0; i < numconstrs; i++) {
    Constr c;
    c.sense = sense ? sense[i] : '<';
    c.rhs = rhs ? rhs[i] : 0;
    c.name = names && names[i] ? names[i] : "";
    for (int k = first(cbeg, i, numnz); k < first(cbeg, i + 1, numnz, numconstrs); k++)
      add_coef(c.row, cind[k], cval[k]);
    m->constrs.push_back(std::move(c));
  }
  m->changed = true;
  return 0;
}

// lower <= expr <= upper. Both bounds finite: stored as expr = 0 with a range column made at update
// (expr - s = 0, lower <= s <= upper). One side infinite: a plain '<' or '>' row.
EXPORT int GRBaddrangeconstrs(Model *m, int numconstrs, int numnz, const int *cbeg, const int *cind,
                              const double *cval, const double *lower, const double *upper,
                              char **names) {
  CHECK_MODEL(m);
  if (numnz > 0 && (!cbeg || !cind || !cval)) return error(NULL_ARGUMENT, "NULL row arrays");
  if (int e = check_vars(m, numnz, cind)) return e;
  for (int i = 0; i < numconstrs; i++) {
    Constr c;
    double lo = lower ? lower[i] : -INF, hi = upper ? upper[i] : INF;
    if (!infinite(lo) && !infinite(hi)) {
      c.sense = '=';
      c.rangepending = true;
      c.rangelo = lo;
      c.rangehi = hi;
    } else if (!infinite(lo)) {
      c.sense = '>';
      c.rhs = lo;
    } else {
      c.rhs = infinite(hi) ? INF : hi;
    }
    c.name = names && names[i] ? names[i] : "";
    for (int k = first(cbeg, i, numnz); k < first(cbeg, i + 1, numnz, numconstrs); k++)
      add_coef(c.row, cind[k], cval[k]);
    m->constrs.push_back(std::move(c));
  }
  m->changed = true;
  return 0;
}

EXPORT int GRBchgcoeffs(Model *m, int numchgs, const int *cind, const int *vind, const double *val) {
  CHECK_MODEL(m);
  if (numchgs > 0 && (!cind || !vind || !val)) return error(NULL_ARGUMENT, "NULL change arrays");
  for (int k = 0; k < numchgs; k++) {
    if (int e = check_range(cind[k], m->constrs.size(), "constraints")) return e;
    if (int e = check_range(vind[k], m->vars.size(), "variables")) return e;
  }
  for (int k = 0; k < numchgs; k++) {
    std::map<int, double> &row = m->constrs[cind[k]].row;
    if (val[k] == 0) row.erase(vind[k]);
    else row[vind[k]] = val[k];
  }
  m->changed = true;
  return 0;
}

EXPORT int GRBdelvars(Model *m, int num, const int *ind) {
  CHECK_MODEL(m);
  std::vector<char> del;
  if (int e = marks(num, ind, m->vars.size(), "variables", del)) return e;
  std::vector<int> nw(m->vars.size(), -1);
  int k = 0;
  for (size_t j = 0; j < nw.size(); j++)
    if (!del[j]) nw[j] = k++;
  for (Constr &c : m->constrs) remap_row(c.row, nw);
  for (QConstr &q : m->qconstrs) {
    remap_row(q.lin, nw);
    remap_terms(q.qrow, q.qcol, q.qval, nw);
  }
  remap_terms(m->qrow, m->qcol, m->qval, nw);
  for (SOS &s : m->sos) remap_list(s.ind, &s.weight, nw);
  for (GenConstr &g : m->genconstrs) {
    g.resvar = remap(nw, g.resvar);
    g.xvar = remap(nw, g.xvar);
    g.yvar = remap(nw, g.yvar);
    remap_list(g.vars, g.type == 7 ? &g.vals : nullptr, nw);
    remap_tree(g.tree, nw);
  }
  for (NLConstr &c : m->nlconstrs) remap_tree(c.tree, nw);
  remap_tree(m->nlobj, nw);
  erase_marked(m->vars, del);
  m->changed = true;
  return 0;
}

EXPORT int GRBdelconstrs(Model *m, int num, const int *ind) {
  CHECK_MODEL(m);
  std::vector<char> del;
  if (int e = marks(num, ind, m->constrs.size(), "constraints", del)) return e;
  // A deleted range row whose column is still to come keeps its column (the wrapper counted it);
  // the column stands alone. GRBdel* come just before the update, after every add.
  for (size_t i = 0; i < del.size(); i++) {
    Constr &c = m->constrs[i];
    if (del[i] && c.rangepending)
      m->vars.push_back(new_var(m, 0, c.rangelo, c.rangehi, 'C', ("Rg" + c.name).c_str()));
  }
  erase_marked(m->constrs, del);
  m->changed = true;
  return 0;
}

EXPORT int GRBclean2(int *lenP, int *ind, double *val) {
  if (!lenP || (*lenP > 0 && (!ind || !val))) return error(NULL_ARGUMENT, "NULL argument");
  std::map<int, int> pos;
  int k = 0;
  for (int i = 0; i < *lenP; i++) {
    auto it = pos.find(ind[i]);
    if (it != pos.end()) {
      val[it->second] += val[i];
      continue;
    }
    pos[ind[i]] = k;
    ind[k] = ind[i];
    val[k] = val[i];
    k++;
  }
  int w = 0;
  for (int i = 0; i < k; i++)
    if (val[i] != 0) {
      ind[w] = ind[i];
      val[w] = val[i];
      w++;
    }
  *lenP = w;
  return 0;
}

EXPORT int GRBclean3(int *lenP, int *ind1, int *ind2, double *val) {
  if (!lenP || (*lenP > 0 && (!ind1 || !ind2 || !val))) return error(NULL_ARGUMENT, "NULL argument");
  std::map<std::pair<int, int>, int> pos;
  int k = 0;
  for (int i = 0; i < *lenP; i++) {
    auto it = pos.find({ind1[i], ind2[i]});
    if (it != pos.end()) {
      val[it->second] += val[i];
      continue;
    }
    pos[{ind1[i], ind2[i]}] = k;
    ind1[k] = ind1[i];
    ind2[k] = ind2[i];
    val[k] = val[i];
    k++;
  }
  int w = 0;
  for (int i = 0; i < k; i++)
    if (val[i] != 0) {
      ind1[w] = ind1[i];
      ind2[w] = ind2[i];
      val[w] = val[i];
      w++;
    }
  *lenP = w;
  return 0;
}

// ---- queries on the matrix and by name ----

EXPORT int GRBgetcoeff(Model *m, int row, int col, double *valP) {
  CHECK_MODEL(m);
  if (int e = check_range(row, m->constrs.size(), "constraints")) return e;
  if (int e = check_range(col, m->vars.size(), "variables")) return e;
  auto &r = m->constrs[row].row;
  auto it = r.find(col);
  put(valP, it == r.end() ? 0.0 : it->second);
  return 0;
}

EXPORT int GRBgetvars(Model *m, int *numnzP, int *vbeg, int *vind, double *vval, int start, int len) {
  CHECK_MODEL(m);
  if (start < 0 || len < 0 || start + len > (int)m->vars.size())
    return bad_index("variables", start + len - 1);
  int nz = 0;
  for (int k = 0; k < len; k++) {
    put(vbeg ? vbeg + k : nullptr, nz);
    for (size_t i = 0; i < m->constrs.size(); i++) {
      auto &r = m->constrs[i].row;
      auto it = r.find(start + k);
      if (it == r.end()) continue;
      put(vind ? vind + nz : nullptr, (int)i);
      put(vval ? vval + nz : nullptr, it->second);
      nz++;
    }
  }
  put(numnzP, nz);
  return 0;
}

EXPORT int GRBgetconstrs(Model *m, int *numnzP, int *cbeg, int *cind, double *cval, int start, int len) {
  CHECK_MODEL(m);
  if (start < 0 || len < 0 || start + len > (int)m->constrs.size())
    return bad_index("constraints", start + len - 1);
  int nz = 0;
  for (int k = 0; k < len; k++) {
    put(cbeg ? cbeg + k : nullptr, nz);
    for (auto &t : m->constrs[start + k].row) {
      put(cind ? cind + nz : nullptr, t.first);
      put(cval ? cval + nz : nullptr, t.second);
      nz++;
    }
  }
  put(numnzP, nz);
  return 0;
}

EXPORT int GRBgetvarbyname(Model *m, const char *name, int *indexP) {
  CHECK_MODEL(m);
  return find_name(m->vars, name, indexP);
}

EXPORT int GRBgetconstrbyname(Model *m, const char *name, int *indexP) {
  CHECK_MODEL(m);
  return find_name(m->constrs, name, indexP);
}

EXPORT int GRBgetnlconstrbyname(Model *m, const char *name, int *indexP) {
  CHECK_MODEL(m);
  return find_name(m->nlconstrs, name, indexP);
}

// ---- quadratic parts and SOS ----

EXPORT int GRBaddqconstr(Model *m, int numlnz, const int *lind, const double *lval, int numqnz,
                         const int *qrow, const int *qcol, const double *qval, char sense, double rhs,
                         const char *name) {
  CHECK_MODEL(m);
  if ((numlnz > 0 && !lval) || (numqnz > 0 && !qval)) return error(NULL_ARGUMENT, "NULL value array");
  if (int e = check_vars(m, numlnz, lind)) return e;
  if (int e = check_vars(m, numqnz, qrow)) return e;
  if (int e = check_vars(m, numqnz, qcol)) return e;
  if (int e = check_sense(sense)) return e;
  QConstr q;
  for (int k = 0; k < numlnz; k++) add_coef(q.lin, lind[k], lval[k]);
  if (numqnz > 0) {
    q.qrow.assign(qrow, qrow + numqnz);
    q.qcol.assign(qcol, qcol + numqnz);
    q.qval.assign(qval, qval + numqnz);
  }
  q.sense = sense;
  q.rhs = rhs;
  q.name = name ? name : "";
  m->qconstrs.push_back(std::move(q));
  m->changed = true;
  return 0;
}

EXPORT int GRBgetqconstr(Model *m, int index, int *numlnzP, int *lind, double *lval, int *numqnzP,
                         int *qrow, int *qcol, double *qval) {
  CHECK_MODEL(m);
  if (int e = check_range(index, m->qconstrs.size(), "quadratic constraints")) return e;
  const QConstr &q = m->qconstrs[index];
  put(numlnzP, (int)q.lin.size());
  int k = 0;
  for (auto &t : q.lin) {
    put(lind ? lind + k : nullptr, t.first);
    put(lval ? lval + k : nullptr, t.second);
    k++;
  }
  put(numqnzP, (int)q.qval.size());
  if (qrow) std::copy(q.qrow.begin(), q.qrow.end(), qrow);
  if (qcol) std::copy(q.qcol.begin(), q.qcol.end(), qcol);
  if (qval) std::copy(q.qval.begin(), q.qval.end(), qval);
  return 0;
}

EXPORT int GRBdelqconstrs(Model *m, int num, const int *ind) {
  CHECK_MODEL(m);
  return delete_items(m, m->qconstrs, num, ind, "quadratic constraints");
}

// Adds to the quadratic objective; (i,j) and (j,i) are one term, kept in the order first given.
EXPORT int GRBaddqpterms(Model *m, int numqnz, const int *qrow, const int *qcol, const double *qval) {
  CHECK_MODEL(m);
  if (numqnz > 0 && !qval) return error(NULL_ARGUMENT, "NULL value array");
  if (int e = check_vars(m, numqnz, qrow)) return e;
  if (int e = check_vars(m, numqnz, qcol)) return e;
  std::map<std::pair<int, int>, size_t> pos;
  for (size_t t = 0; t < m->qval.size(); t++)
    pos[std::minmax(m->qrow[t], m->qcol[t])] = t;
  for (int k = 0; k < numqnz; k++) {
    auto key = std::minmax(qrow[k], qcol[k]);
    auto it = pos.find(key);
    if (it != pos.end()) {
      m->qval[it->second] += qval[k];
      continue;
    }
    pos[key] = m->qval.size();
    m->qrow.push_back(qrow[k]);
    m->qcol.push_back(qcol[k]);
    m->qval.push_back(qval[k]);
  }
  size_t w = 0;
  for (size_t t = 0; t < m->qval.size(); t++)
    if (m->qval[t] != 0) {
      m->qrow[w] = m->qrow[t];
      m->qcol[w] = m->qcol[t];
      m->qval[w] = m->qval[t];
      w++;
    }
  m->qrow.resize(w);
  m->qcol.resize(w);
  m->qval.resize(w);
  m->changed = true;
  return 0;
}

EXPORT int GRBgetq(Model *m, int *numqnzP, int *qrow, int *qcol, double *qval) {
  CHECK_MODEL(m);
  put(numqnzP, (int)m->qval.size());
  if (qrow) std::copy(m->qrow.begin(), m->qrow.end(), qrow);
  if (qcol) std::copy(m->qcol.begin(), m->qcol.end(), qcol);
  if (qval) std::copy(m->qval.begin(), m->qval.end(), qval);
  return 0;
}

EXPORT int GRBdelq(Model *m) {
  CHECK_MODEL(m);
  m->qrow.clear();
  m->qcol.clear();
  m->qval.clear();
  m->changed = true;
  return 0;
}

EXPORT int GRBaddsos(Model *m, int numsos, int nummembers, const int *types, const int *beg,
                     const int *ind, const double *weight) {
  CHECK_MODEL(m);
  if (numsos > 0 && (!types || !beg)) return error(NULL_ARGUMENT, "NULL SOS arrays");
  if (int e = check_vars(m, nummembers, ind)) return e;
  for (int k = 0; k < numsos; k++)
    if (types[k] != 1 && types[k] != 2) return error(INVALID_ARGUMENT, "Invalid SOS type %d", types[k]);
  for (int k = 0; k < numsos; k++) {
    SOS s;
    s.type = types[k];
    int end = k + 1 < numsos ? beg[k + 1] : nummembers;
    for (int t = beg[k]; t < end; t++) {
      s.ind.push_back(ind[t]);
      s.weight.push_back(weight ? weight[t] : t - beg[k] + 1);
    }
    m->sos.push_back(std::move(s));
  }
  m->changed = true;
  return 0;
}

EXPORT int GRBgetsos(Model *m, int *nummembersP, int *types, int *beg, int *ind, double *weight,
                     int start, int len) {
  CHECK_MODEL(m);
  if (start < 0 || len < 0 || start + len > (int)m->sos.size()) return bad_index("SOS", start + len - 1);
  int nz = 0;
  for (int k = 0; k < len; k++) {
    const SOS &s = m->sos[start + k];
    put(types ? types + k : nullptr, s.type);
    put(beg ? beg + k : nullptr, nz);
    for (size_t t = 0; t < s.ind.size(); t++, nz++) {
      put(ind ? ind + nz : nullptr, s.ind[t]);
      put(weight ? weight + nz : nullptr, s.weight[t]);
    }
  }
  put(nummembersP, nz);
  return 0;
}

EXPORT int GRBdelsos(Model *m, int num, const int *ind) {
  CHECK_MODEL(m);
  return delete_items(m, m->sos, num, ind, "SOS");
}

// ---- objectives ----

EXPORT int GRBsetobjectiven(Model *m, int index, int priority, double weight, double abstol,
                            double reltol, const char *name, double constant, int lnz, const int *lind,
                            const double *lval) {
  CHECK_MODEL(m);
  if (index < 0) return bad_index("objectives", index);
  if (lnz > 0 && !lval) return error(NULL_ARGUMENT, "NULL value array");
  if (int e = check_vars(m, lnz, lind)) return e;
  if ((int)m->objs.size() <= index) m->objs.resize(index + 1);
  ObjInfo &o = m->objs[index];
  o.priority = priority;
  o.weight = weight;
  o.abstol = abstol;
  o.reltol = reltol;
  o.name = name ? name : "";
  o.con = constant;
  for (Var &v : m->vars) {
    if ((int)v.obj.size() <= index) v.obj.resize(index + 1, 0.0);
    v.obj[index] = 0;
  }
  for (int k = 0; k < lnz; k++) m->vars[lind[k]].obj[index] += lval[k];
  m->changed = true;
  return 0;
}

EXPORT int GRBsetpwlobj(Model *m, int var, int npoints, const double *x, const double *y) {
  CHECK_MODEL(m);
  if (int e = check_range(var, m->vars.size(), "variables")) return e;
  if (npoints < 1) return error(INVALID_ARGUMENT, "A piecewise-linear objective needs a point");
  if (!x || !y) return error(NULL_ARGUMENT, "NULL point arrays");
  Var &v = m->vars[var];
  v.pwlx.assign(x, x + npoints);
  v.pwly.assign(y, y + npoints);
  m->changed = true;
  return 0;
}

EXPORT int GRBgetpwlobj(Model *m, int var, int *npointsP, double *x, double *y) {
  CHECK_MODEL(m);
  if (int e = check_range(var, m->vars.size(), "variables")) return e;
  const Var &v = m->vars[var];
  put(npointsP, (int)v.pwlx.size());
  if (x) std::copy(v.pwlx.begin(), v.pwlx.end(), x);
  if (y) std::copy(v.pwly.begin(), v.pwly.end(), y);
  return 0;
}

EXPORT int GRBsetnlobj(Model *m, int nnodes, const int *opcode, const double *data, const int *parent) {
  CHECK_MODEL(m);
  if (int e = check_tree(m, nnodes, opcode, data, parent)) return e;
  m->nlobj = make_tree(nnodes, opcode, data, parent);
  m->changed = true;
  return 0;
}

EXPORT int GRBgetnlobj(Model *m, int *nnodesP, int *opcode, double *data, int *parent) {
  CHECK_MODEL(m);
  get_tree(m->nlobj, nnodesP, opcode, data, parent);
  return 0;
}

EXPORT int GRBdelnlobj(Model *m) {
  CHECK_MODEL(m);
  m->nlobj = NLTree();
  m->changed = true;
  return 0;
}

// ---- nonlinear constraints ----

EXPORT int GRBaddnlconstr(Model *m, int nnodes, const int *opcode, const double *data, const int *parent,
                          char sense, double rhs, const char *name) {
  CHECK_MODEL(m);
  if (int e = check_tree(m, nnodes, opcode, data, parent)) return e;
  if (int e = check_sense(sense)) return e;
  NLConstr c;
  c.tree = make_tree(nnodes, opcode, data, parent);
  c.sense = sense;
  c.rhs = rhs;
  c.name = name ? name : "";
  m->nlconstrs.push_back(std::move(c));
  m->changed = true;
  return 0;
}

EXPORT int GRBgetnlconstr(Model *m, int index, int *nnodesP, int *opcode, double *data, int *parent) {
  CHECK_MODEL(m);
  if (int e = check_range(index, m->nlconstrs.size(), "nonlinear constraints")) return e;
  get_tree(m->nlconstrs[index].tree, nnodesP, opcode, data, parent);
  return 0;
}

EXPORT int GRBdelnlconstrs(Model *m, int num, const int *ind) {
  CHECK_MODEL(m);
  return delete_items(m, m->nlconstrs, num, ind, "nonlinear constraints");
}

// ---- general constraints ----

EXPORT int GRBaddgenconstrMax(Model *m, const char *name, int resvar, int nvars, const int *vars,
                              double constant) {
  return list_gc(m, 0, name, resvar, nvars, vars, constant);
}

EXPORT int GRBaddgenconstrMin(Model *m, const char *name, int resvar, int nvars, const int *vars,
                              double constant) {
  return list_gc(m, 1, name, resvar, nvars, vars, constant);
}

EXPORT int GRBaddgenconstrAbs(Model *m, const char *name, int resvar, int argvar) {   // argvar: xvar
  CHECK_MODEL(m);
  if (int e = check_range(argvar, m->vars.size(), "variables")) return e;
  if (int e = list_gc(m, 2, name, resvar, 0, nullptr, 0)) return e;
  m->genconstrs.back().xvar = argvar;
  return 0;
}

EXPORT int GRBaddgenconstrAnd(Model *m, const char *name, int resvar, int nvars, const int *vars) {
  return list_gc(m, 3, name, resvar, nvars, vars, 0);
}

EXPORT int GRBaddgenconstrOr(Model *m, const char *name, int resvar, int nvars, const int *vars) {
  return list_gc(m, 4, name, resvar, nvars, vars, 0);
}

EXPORT int GRBaddgenconstrNorm(Model *m, const char *name, int resvar, int nvars, const int *vars,
                               double which) {
  return list_gc(m, 5, name, resvar, nvars, vars, which);
}

EXPORT int GRBaddgenconstrIndicator(Model *m, const char *name, int binvar, int binval, int nvars,
                                    const int *ind, const double *val, char sense, double rhs) {
  CHECK_MODEL(m);
  if (int e = check_range(binvar, m->vars.size(), "variables")) return e;
  if (int e = check_vars(m, nvars, ind)) return e;
  if (nvars > 0 && !val) return error(NULL_ARGUMENT, "NULL value array");
  if (int e = check_sense(sense)) return e;
  GenConstr g;
  g.type = 7;
  g.resvar = binvar;
  g.binval = binval;
  if (nvars > 0) {
    g.vars.assign(ind, ind + nvars);
    g.vals.assign(val, val + nvars);
  }
  g.sense = sense;
  g.rhs = rhs;
  return add_gc(m, g, name);
}

EXPORT int GRBaddgenconstrPWL(Model *m, const char *name, int xvar, int yvar, int npts, const double *x,
                              const double *y) {
  CHECK_MODEL(m);
  if (npts < 1 || !x || !y) return error(INVALID_ARGUMENT, "Missing piecewise-linear points");
  if (int e = unary_gc(m, 8, name, xvar, yvar, 0, nullptr)) return e;
  GenConstr &g = m->genconstrs.back();
  g.x.assign(x, x + npts);
  g.y.assign(y, y + npts);
  return 0;
}

EXPORT int GRBaddgenconstrPoly(Model *m, const char *name, int xvar, int yvar, int plen, const double *p,
                               const char *options) {
  CHECK_MODEL(m);
  if (plen < 1 || !p) return error(INVALID_ARGUMENT, "Missing polynomial coefficients");
  if (int e = unary_gc(m, 9, name, xvar, yvar, 0, options)) return e;
  m->genconstrs.back().vals.assign(p, p + plen);
  return 0;
}

EXPORT int GRBaddgenconstrExp(Model *m, const char *name, int xvar, int yvar, const char *options) {
  return unary_gc(m, 10, name, xvar, yvar, 0, options);
}

EXPORT int GRBaddgenconstrExpA(Model *m, const char *name, int xvar, int yvar, double a,
                               const char *options) {
  return unary_gc(m, 11, name, xvar, yvar, a, options);
}

EXPORT int GRBaddgenconstrLog(Model *m, const char *name, int xvar, int yvar, const char *options) {
  return unary_gc(m, 12, name, xvar, yvar, 0, options);
}

EXPORT int GRBaddgenconstrLogA(Model *m, const char *name, int xvar, int yvar, double a,
                               const char *options) {
  return unary_gc(m, 13, name, xvar, yvar, a, options);
}

EXPORT int GRBaddgenconstrPow(Model *m, const char *name, int xvar, int yvar, double a,
                              const char *options) {
  return unary_gc(m, 14, name, xvar, yvar, a, options);
}

EXPORT int GRBaddgenconstrSin(Model *m, const char *name, int xvar, int yvar, const char *options) {
  return unary_gc(m, 15, name, xvar, yvar, 0, options);
}

EXPORT int GRBaddgenconstrCos(Model *m, const char *name, int xvar, int yvar, const char *options) {
  return unary_gc(m, 16, name, xvar, yvar, 0, options);
}

EXPORT int GRBaddgenconstrTan(Model *m, const char *name, int xvar, int yvar, const char *options) {
  return unary_gc(m, 17, name, xvar, yvar, 0, options);
}

EXPORT int GRBaddgenconstrLogistic(Model *m, const char *name, int xvar, int yvar, const char *options) {
  return unary_gc(m, 18, name, xvar, yvar, 0, options);
}

EXPORT int GRBaddgenconstrNL(Model *m, const char *name, int yvar, int nnodes, const int *opcode,
                             const double *data, const int *parent) {
  CHECK_MODEL(m);
  if (int e = check_range(yvar, m->vars.size(), "variables")) return e;
  if (int e = check_tree(m, nnodes, opcode, data, parent)) return e;
  GenConstr g;
  g.type = 6;
  g.yvar = yvar;
  g.tree = make_tree(nnodes, opcode, data, parent);
  return add_gc(m, g, name);
}

EXPORT int GRBgetgenconstrMax(Model *m, int gc, int *resvarP, int *nvarsP, int *vars, double *constantP) {
  return get_list_gc(m, gc, 0, resvarP, nvarsP, vars, constantP);
}

EXPORT int GRBgetgenconstrMin(Model *m, int gc, int *resvarP, int *nvarsP, int *vars, double *constantP) {
  return get_list_gc(m, gc, 1, resvarP, nvarsP, vars, constantP);
}

EXPORT int GRBgetgenconstrAbs(Model *m, int gc, int *resvarP, int *argvarP) {
  CHECK_MODEL(m);
  GenConstr *g;
  if (int e = get_gc(m, gc, 2, &g)) return e;
  put(resvarP, g->resvar);
  put(argvarP, g->xvar);
  return 0;
}

EXPORT int GRBgetgenconstrAnd(Model *m, int gc, int *resvarP, int *nvarsP, int *vars) {
  return get_list_gc(m, gc, 3, resvarP, nvarsP, vars, nullptr);
}

EXPORT int GRBgetgenconstrOr(Model *m, int gc, int *resvarP, int *nvarsP, int *vars) {
  return get_list_gc(m, gc, 4, resvarP, nvarsP, vars, nullptr);
}

EXPORT int GRBgetgenconstrNorm(Model *m, int gc, int *resvarP, int *nvarsP, int *vars, double *whichP) {
  return get_list_gc(m, gc, 5, resvarP, nvarsP, vars, whichP);
}

EXPORT int GRBgetgenconstrIndicator(Model *m, int gc, int *binvarP, int *binvalP, int *nvarsP, int *ind,
                                    double *val, char *senseP, double *rhsP) {
  CHECK_MODEL(m);
  GenConstr *g;
  if (int e = get_gc(m, gc, 7, &g)) return e;
  put(binvarP, g->resvar);
  put(binvalP, g->binval);
  put(nvarsP, (int)g->vars.size());
  if (ind) std::copy(g->vars.begin(), g->vars.end(), ind);
  if (val) std::copy(g->vals.begin(), g->vals.end(), val);
  put(senseP, g->sense);
  put(rhsP, g->rhs);
  return 0;
}

EXPORT int GRBgetgenconstrPWL(Model *m, int gc, int *xvarP, int *yvarP, int *nptsP, double *x, double *y) {
  if (int e = get_unary_gc(m, gc, 8, xvarP, yvarP, nullptr)) return e;
  const GenConstr &g = m->genconstrs[gc];
  put(nptsP, (int)g.x.size());
  if (x) std::copy(g.x.begin(), g.x.end(), x);
  if (y) std::copy(g.y.begin(), g.y.end(), y);
  return 0;
}

EXPORT int GRBgetgenconstrPoly(Model *m, int gc, int *xvarP, int *yvarP, int *plenP, double *p) {
  if (int e = get_unary_gc(m, gc, 9, xvarP, yvarP, nullptr)) return e;
  const GenConstr &g = m->genconstrs[gc];
  put(plenP, (int)g.vals.size());
  if (p) std::copy(g.vals.begin(), g.vals.end(), p);
  return 0;
}

EXPORT int GRBgetgenconstrExp(Model *m, int gc, int *xvarP, int *yvarP) {
  return get_unary_gc(m, gc, 10, xvarP, yvarP, nullptr);
}

EXPORT int GRBgetgenconstrExpA(Model *m, int gc, int *xvarP, int *yvarP, double *aP) {
  return get_unary_gc(m, gc, 11, xvarP, yvarP, aP);
}

EXPORT int GRBgetgenconstrLog(Model *m, int gc, int *xvarP, int *yvarP) {
  return get_unary_gc(m, gc, 12, xvarP, yvarP, nullptr);
}

EXPORT int GRBgetgenconstrLogA(Model *m, int gc, int *xvarP, int *yvarP, double *aP) {
  return get_unary_gc(m, gc, 13, xvarP, yvarP, aP);
}

EXPORT int GRBgetgenconstrPow(Model *m, int gc, int *xvarP, int *yvarP, double *aP) {
  return get_unary_gc(m, gc, 14, xvarP, yvarP, aP);
}

EXPORT int GRBgetgenconstrSin(Model *m, int gc, int *xvarP, int *yvarP) {
  return get_unary_gc(m, gc, 15, xvarP, yvarP, nullptr);
}

EXPORT int GRBgetgenconstrCos(Model *m, int gc, int *xvarP, int *yvarP) {
  return get_unary_gc(m, gc, 16, xvarP, yvarP, nullptr);
}

EXPORT int GRBgetgenconstrTan(Model *m, int gc, int *xvarP, int *yvarP) {
  return get_unary_gc(m, gc, 17, xvarP, yvarP, nullptr);
}

EXPORT int GRBgetgenconstrLogistic(Model *m, int gc, int *xvarP, int *yvarP) {
  return get_unary_gc(m, gc, 18, xvarP, yvarP, nullptr);
}

EXPORT int GRBgetgenconstrNL(Model *m, int gc, int *yvarP, int *nnodesP, int *opcode, double *data,
                             int *parent) {
  if (int e = get_unary_gc(m, gc, 6, nullptr, yvarP, nullptr)) return e;
  get_tree(m->genconstrs[gc].tree, nnodesP, opcode, data, parent);
  return 0;
}

EXPORT int GRBdelgenconstrs(Model *m, int num, const int *ind) {
  CHECK_MODEL(m);
  return delete_items(m, m->genconstrs, num, ind, "general constraints");
}
