// Part of libsolvetia.so, the stand-in for the native solver library (see solvetia.h): solving
// through GLPK (LP and MIP), the solve log, callbacks, asynchronous solves, the solution pool, MIP
// starts, multiple objectives, scenarios, and the concurrent and multi-objective parameter envs.
#include "solvetia.h"

#include <glpk.h>

#include <algorithm>
#include <chrono>
#include <climits>
#include <cmath>
#include <cstdarg>

EXPORT int GRBsetintparam(Env *env, const char *name, int value);
EXPORT int GRBsetdblparam(Env *env, const char *name, double value);
EXPORT int GRBsetstrparam(Env *env, const char *name, const char *value);

namespace {

enum { POLLING = 0, SIMPLEX = 2, MIP = 3, MIPSOL = 4, MIPNODE = 5, MESSAGE = 6, MULTIOBJ = 8 };

double now() {
  return std::chrono::duration<double>(std::chrono::steady_clock::now().time_since_epoch()).count();
}

std::string fmt(const char *f, ...) {
  char buf[1024];
  va_list ap;
  va_start(ap, f);
  vsnprintf(buf, sizeof buf, f, ap);
  va_end(ap);
  return buf;
}


double coef(const Var &v, size_t k) { return k < v.obj.size() ? v.obj[k] : 0; }

struct Row {                                  // a cut or lazy constraint from a callback
  std::vector<int> ind;
  std::vector<double> val;
  char sense;
  double rhs;
  bool lazy;
};

struct Run {                                  // one solve of a GLPK problem and its callback state
  Model *m = nullptr;
  glp_prob *P = nullptr;
  glp_prob *base = nullptr;                   // P before the branch-and-bound: user solutions are checked on it
  int n = 0, sense = 1;
  bool mip = false, cbs = false, log = false, starts = false;
  double t0 = 0;
  double tlim, itlim, inttol, feastol, opttol, gap, interval;   // limits read live: NodeLimit, ...
  int poolmax, method;
  int it0 = 0, lastnode = 0, cuts = 0, stop = 0, open = 0;
  double nodes = 0, bound = 0, lastlog = 0;
  bool stoppass = false;                      // GRBcbstoponemultiobj for this pass
  std::vector<int> objnums;                   // the objectives this pass optimizes
  std::vector<std::vector<double>> sols;      // incumbents, in the order found
  std::vector<double> solobj;
  std::vector<std::vector<double>> pending;   // checked user solutions waiting to be handed to GLPK
  std::vector<Row> lazy, newrows;
  // results
  int status = LOADED;
  double obj = UNDEF, iters = 0;
  std::vector<double> x, pi, rc;
  std::vector<int> vbasis, cbasis;
  std::vector<std::vector<double>> pool;
  std::vector<double> poolobj;
};

struct CbData {                               // what one callback call may read or do
  Run *r = nullptr;
  Model *m = nullptr;
  int where = 0;
  const char *msg = nullptr;                  // MSG_STRING
  const std::vector<double> *x = nullptr;     // MIPSOL_SOL, MIPNODE_REL, MULTIOBJ_SOL
  double obj = UNDEF;                         // MIPSOL_OBJ, SPX_OBJVAL
  int status = 0;                             // MIPNODE_STATUS, MULTIOBJ_STATUS
  int objcnt = 0;                             // MULTIOBJ_OBJCNT
};

thread_local Run *active = nullptr;           // the user-facing solve running on this thread
thread_local double active_t0 = 0;
thread_local bool in_message = false;

void call(Model *m, CbData &d) {
  GRBcbfunc cb = m->cb;
  if (cb && (m->cbmask & (1u << d.where))) cb(m, &d, d.where, m->cbusr);
}

void init(Run &r, Model *m, glp_prob *P, double t0) {
  Env *e = m->env;
  r.m = m;
  r.P = P;
  r.t0 = t0;
  r.n = (int)m->vars.size();
  r.sense = m->sense < 0 ? -1 : 1;
  r.tlim = getd(e, "TimeLimit");
  r.itlim = getd(e, "IterationLimit");
  r.inttol = getd(e, "IntFeasTol");
  r.feastol = getd(e, "FeasibilityTol");
  r.opttol = getd(e, "OptimalityTol");
  r.gap = getd(e, "MIPGap");
  r.interval = geti(e, "DisplayInterval");
  r.poolmax = geti(e, "PoolSolutions");
  r.method = geti(e, "Method");
  r.bound = -r.sense * INF;
  r.lastlog = now();
  for (int j = 1; j <= glp_get_num_cols(P); j++)
    if (glp_get_col_kind(P, j) != GLP_CV) r.mip = true;
}

// ---- the GLPK problem ----

void col_bounds(glp_prob *P, int j, double lb, double ub) {
  bool lo = !infinite(lb) || lb > 0, hi = !infinite(ub) || ub < 0;
  int type = lo && hi ? (lb == ub ? GLP_FX : GLP_DB) : lo ? GLP_LO : hi ? GLP_UP : GLP_FR;
  glp_set_col_bnds(P, j, type, lo ? lb : 0, hi ? ub : 0);
}

void row_bounds(glp_prob *P, int i, char sense, double rhs) {
  int type = infinite(rhs) ? GLP_FR : sense == '<' ? GLP_UP : sense == '>' ? GLP_LO : GLP_FX;
  glp_set_row_bnds(P, i, type, rhs, rhs);
}

double scen(const std::map<int, double> &v, int s, double base) {
  auto it = s < 0 ? v.end() : v.find(s);
  return it == v.end() ? base : it->second;
}

// The linear part of m (scenario s replaces bounds and right-hand sides when s >= 0); integrality
// kept unless relax. Columns 1..n are the variables, rows 1..r the linear constraints.
glp_prob *make_prob(Model *m, bool relax, int s) {
  glp_prob *P = glp_create_prob();
  int n = (int)m->vars.size(), r = (int)m->constrs.size();
  double tol = getd(m->env, "IntFeasTol");
  if (n) glp_add_cols(P, n);
  if (r) glp_add_rows(P, r);
  for (int j = 0; j < n; j++) {
    const Var &v = m->vars[j];
    double lb = scen(v.scenlb, s, v.lb), ub = scen(v.scenub, s, v.ub);
    if (!relax && (v.vtype == 'B' || v.vtype == 'I')) {
      glp_set_col_kind(P, j + 1, GLP_IV);
      if (v.vtype == 'B') {
        lb = std::max(lb, 0.0);
        ub = std::min(ub, 1.0);
      }
      if (!infinite(lb)) lb = std::ceil(lb - tol);
      if (!infinite(ub)) ub = std::floor(ub + tol);
    }
    col_bounds(P, j + 1, lb, ub);
  }
  std::vector<int> ia(1), ja(1);
  std::vector<double> ar(1);
  for (int i = 0; i < r; i++) {
    const Constr &c = m->constrs[i];
    row_bounds(P, i + 1, c.sense, scen(c.scenrhs, s, c.rhs));
    for (auto &t : c.row)
      if (t.first >= 0 && t.first < n && t.second != 0) {
        ia.push_back(i + 1);
        ja.push_back(t.first + 1);
        ar.push_back(t.second);
      }
  }
  if (ia.size() > 1) glp_load_matrix(P, (int)ia.size() - 1, ia.data(), ja.data(), ar.data());
  return P;
}

void set_obj(glp_prob *P, const std::vector<double> &c, double c0, int sense) {
  glp_set_obj_dir(P, sense < 0 ? GLP_MAX : GLP_MIN);
  glp_set_obj_coef(P, 0, c0);
  for (int j = 1; j <= glp_get_num_cols(P); j++)
    glp_set_obj_coef(P, j, j <= (int)c.size() ? c[j - 1] : 0);
}

double objective(glp_prob *P, const std::vector<double> &x) {
  double v = glp_get_obj_coef(P, 0);
  for (size_t j = 0; j < x.size(); j++) v += glp_get_obj_coef(P, (int)j + 1) * x[j];
  return v;
}

void add_row(glp_prob *P, const Row &w) {
  int i = glp_add_rows(P, 1);
  std::vector<int> ind(1);
  std::vector<double> val(1);
  for (size_t k = 0; k < w.ind.size(); k++) {
    ind.push_back(w.ind[k] + 1);
    val.push_back(w.val[k]);
  }
  glp_set_mat_row(P, i, (int)ind.size() - 1, ind.data(), val.data());
  row_bounds(P, i, w.sense, w.rhs);
}

bool violated(const Row &w, const std::vector<double> &x, double tol) {
  double a = 0;
  for (size_t k = 0; k < w.ind.size(); k++) a += w.val[k] * x[w.ind[k]];
  return (w.sense != '>' && a > w.rhs + tol) || (w.sense != '<' && a < w.rhs - tol);
}

// ---- progress and the log ----

bool better(const Run &r, double a, double b) { return r.sense > 0 ? a < b : a > b; }

double best(const Run &r) {
  double v = r.sense * INF;
  for (double o : r.solobj)
    if (better(r, o, v)) v = o;
  return v;
}

double mipgap(double obj, double bound) {
  if (std::fabs(obj) >= INF || std::fabs(bound) >= INF) return INF;
  if (obj == bound) return 0;
  return obj == 0 ? INF : std::fabs(obj - bound) / std::fabs(obj);
}

void progress(Run &r, char mark) {
  double b = best(r), g = mipgap(b, r.bound);
  model_log(r.m, fmt("%c %8.0f %6d | %12s %12s %8s | %5.0fs", mark, r.nodes, r.open,
                     r.sols.empty() ? "-" : fmt("%.6g", b).c_str(),
                     std::fabs(r.bound) < INF ? fmt("%.6g", r.bound).c_str() : "-",
                     g < INF ? fmt("%.2f%%", 100 * g).c_str() : "-", now() - r.t0));
  r.lastlog = now();
}

void add_solution(Run &r, const std::vector<double> &x, double obj, char mark) {
  r.sols.push_back(x);
  r.solobj.push_back(obj);
  if (r.log) progress(r, mark);
}

// ---- the branch-and-bound callback ----

bool stopped(Run &r, glp_tree *T) {
  if (!r.stop) {
    double b = best(r);
    if (r.m->terminate || r.stoppass) r.stop = INTERRUPTED;
    else if (now() - r.t0 >= getd(r.m->env, "TimeLimit")) r.stop = TIME_LIMIT;
    else if (!r.sols.empty() && (int)r.sols.size() >= geti(r.m->env, "SolutionLimit")) r.stop = SOLUTION_LIMIT;
    else if (!r.sols.empty() && std::fabs(b - r.bound) <= getd(r.m->env, "MIPGapAbs")) r.stop = OPTIMAL;
  }
  if (r.stop && T) glp_ios_terminate(T);
  return r.stop != 0;
}

CbData cbdata(Run &r, int where) {
  CbData d;
  d.r = &r;
  d.m = r.m;
  d.where = where;
  return d;
}

// Adds the rows that x violates to P (allowed at GLP_IROWGEN); true when any was added.
bool add_violated(Run &r, const std::vector<Row> &rows, const std::vector<double> &x) {
  bool added = false;
  for (const Row &w : rows)
    if (violated(w, x, r.feastol)) {
      add_row(r.P, w);
      if (!w.lazy) r.cuts++;
      added = true;
    }
  return added;
}

// The rows of a user callback: lazy ones are kept for the rest of the solve.
std::vector<Row> take_rows(Run &r) {
  std::vector<Row> rows;
  rows.swap(r.newrows);
  for (const Row &w : rows)
    if (w.lazy) r.lazy.push_back(w);
  return rows;
}

void node(Run &r, glp_tree *T) {
  int cur = glp_ios_curr_node(T);
  if (cur == r.lastnode) return;
  r.lastnode = cur;
  if (r.nodes >= getd(r.m->env, "NodeLimit")) {
    r.stop = NODE_LIMIT;
    return;
  }
  r.nodes++;
  if (r.cbs) {
    CbData d = cbdata(r, MIP);
    call(r.m, d);
  }
  if (r.log && now() - r.lastlog >= r.interval) progress(r, ' ');
}

// The LP of the node is optimal: an integral solution is a candidate (MIPSOL, where lazy constraints
// may cut it off), otherwise the node is offered to MIPNODE for cuts. Added rows make GLPK re-solve.
void rowgen(Run &r) {
  std::vector<double> x(r.n);
  for (int j = 0; j < r.n; j++) x[j] = glp_get_col_prim(r.P, j + 1);
  if (add_violated(r, r.lazy, x) || !r.cbs) return;
  bool integral = true;
  for (int j = 0; j < r.n && integral; j++)
    if (glp_get_col_kind(r.P, j + 1) != GLP_CV && std::fabs(x[j] - std::round(x[j])) > r.inttol)
      integral = false;
  CbData d = cbdata(r, integral ? MIPSOL : MIPNODE);
  d.x = &x;
  d.obj = glp_get_obj_val(r.P);
  d.status = OPTIMAL;
  r.newrows.clear();
  call(r.m, d);
  std::vector<Row> rows = take_rows(r);
  add_violated(r, rows, x);
  for (const Row &w : rows) integral = integral && !(w.lazy && violated(w, x, r.feastol));
  // A candidate that the callback stops the solve at is kept here: GLPK would record it later.
  if (integral && (r.m->terminate || r.stoppass)) add_solution(r, x, d.obj, '*');
}

// User solutions (MIP starts, GRBcbsolution) handed to GLPK once they pass MIPSOL.
void offer(Run &r, glp_tree *T) {
  while (!r.pending.empty() && !r.stop) {
    std::vector<double> x = r.pending.front();
    r.pending.erase(r.pending.begin());
    double obj = objective(r.P, x);
    if (!r.sols.empty() && !better(r, obj, best(r))) continue;
    bool bad = false;
    for (const Row &w : r.lazy) bad = bad || violated(w, x, r.feastol);
    if (bad) continue;
    if (r.cbs) {
      CbData d = cbdata(r, MIPSOL);
      d.x = &x;
      d.obj = obj;
      r.newrows.clear();
      call(r.m, d);
      for (const Row &w : take_rows(r)) bad = bad || (w.lazy && violated(w, x, r.feastol));
      if (bad) continue;
    }
    std::vector<double> v(r.n + 1);
    for (int j = 0; j < r.n; j++)
      v[j + 1] = glp_get_col_kind(r.P, j + 1) != GLP_CV ? std::round(x[j]) : x[j];
    if (glp_ios_heur_sol(T, v.data()) == 0) add_solution(r, x, obj, 'H');
  }
}

void glpk_cb(glp_tree *T, void *info) {
  Run &r = *(Run *)info;
  int reason = glp_ios_reason(T);
  if (reason == GLP_IPREPRO || reason == GLP_IBINGO) {
    int b = glp_ios_best_node(T), nn, tt;
    glp_ios_tree_size(T, &r.open, &nn, &tt);
    if (b && std::fabs(glp_ios_node_bound(T, b)) < 1e300) r.bound = glp_ios_node_bound(T, b);
  }
  if (!stopped(r, T)) {
    if (reason == GLP_IPREPRO) node(r, T);
    if (reason == GLP_IROWGEN) rowgen(r);
    if (reason == GLP_IBINGO) {
      std::vector<double> x(r.n);
      for (int j = 0; j < r.n; j++) x[j] = glp_mip_col_val(r.P, j + 1);
      add_solution(r, x, glp_mip_obj_val(r.P), '*');
    }
    if (reason == GLP_IPREPRO || reason == GLP_IROWGEN || reason == GLP_IHEUR || reason == GLP_ICUTGEN)
      offer(r, T);
    stopped(r, T);
  }
}

// The sum of the bound violations (dual: of the wrongly signed reduced costs) of P's current basis.
// GLPK gives a missing bound as -DBL_MAX or DBL_MAX.
double infeasibility(glp_prob *P, bool dual) {
  double sum = 0, dir = glp_get_obj_dir(P) == GLP_MAX ? -1 : 1;
  int rows = glp_get_num_rows(P);
  for (int k = 1; k <= rows + glp_get_num_cols(P); k++) {
    bool row = k <= rows;
    int i = row ? k : k - rows, st = row ? glp_get_row_stat(P, i) : glp_get_col_stat(P, i);
    double v = row ? glp_get_row_prim(P, i) : glp_get_col_prim(P, i);
    double lb = row ? glp_get_row_lb(P, i) : glp_get_col_lb(P, i);
    double ub = row ? glp_get_row_ub(P, i) : glp_get_col_ub(P, i);
    double dj = dir * (row ? glp_get_row_dual(P, i) : glp_get_col_dual(P, i));
    if (!dual) sum += std::max(lb - v, 0.0) + std::max(v - ub, 0.0);
    else if (st == GLP_NL || st == GLP_NU) sum += std::max(st == GLP_NL ? -dj : dj, 0.0);
    else if (st == GLP_NF) sum += std::fabs(dj);
  }
  return sum;
}

// ---- solving ----

int lp_loop(Run &r) {
  glp_smcp s;
  glp_init_smcp(&s);
  s.msg_lev = GLP_MSG_OFF;
  s.presolve = GLP_OFF;
  s.meth = r.method == 1 ? GLP_DUALP : GLP_PRIMAL;
  s.tol_bnd = std::min(std::max(r.feastol, 1e-9), 1e-2);
  s.tol_dj = std::min(std::max(r.opttol, 1e-9), 1e-2);
  for (;;) {
    if (r.m->terminate || r.stoppass) return INTERRUPTED;
    double left = r.tlim - (now() - r.t0), its = r.itlim - (glp_get_it_cnt(r.P) - r.it0);
    if (left <= 0) return TIME_LIMIT;
    if (its <= 0) return ITERATION_LIMIT;
    s.it_lim = (int)std::min(its, 1000.0);
    s.tm_lim = (int)std::min(left * 1000 + 1, 1e9);
    int ret = glp_simplex(r.P, &s);
    if (r.cbs && !r.mip) {
      CbData d = cbdata(r, SIMPLEX);
      d.obj = glp_get_obj_val(r.P);
      call(r.m, d);
      if (r.m->terminate) return INTERRUPTED;
    }
    if (ret == GLP_EITLIM) {
      if (r.cbs) {
        CbData d = cbdata(r, POLLING);
        call(r.m, d);
      }
      if (r.log && now() - r.lastlog >= r.interval) {
        model_log(r.m, fmt("%8d  %14.8e  %5.0fs", glp_get_it_cnt(r.P) - r.it0, glp_get_obj_val(r.P), now() - r.t0));
        r.lastlog = now();
      }
      continue;
    }
    if (ret == GLP_ETMLIM) return TIME_LIMIT;
    if (ret == GLP_EBOUND) return INFEASIBLE;
    if (ret != 0) return NUMERIC;
    int st = glp_get_status(r.P);
    return st == GLP_OPT ? OPTIMAL : st == GLP_NOFEAS ? INFEASIBLE : st == GLP_UNBND ? UNBOUNDED : NUMERIC;
  }
}

void solve_prob(Run &r);

// A copy of r's problem (base: before the branch-and-bound) solved plainly: no callbacks, no log.
void sub_solve(Run &r, Run &s, glp_prob *Q) {
  init(s, r.m, Q, r.t0);
  for (const Row &w : r.lazy) add_row(Q, w);
  solve_prob(s);
}

// A user solution (entries >= INF free) completed and checked: the given values are fixed in a copy
// of the problem (with the lazy constraints so far) and the rest is solved for.
bool complete(Run &r, std::vector<double> &x, double &obj) {
  glp_prob *Q = glp_create_prob();
  glp_copy_prob(Q, r.base, GLP_OFF);
  bool ok = true;
  for (int j = 0; j < r.n && ok; j++) {
    double v = x[j];
    if (!(std::fabs(v) < INF)) continue;
    if (glp_get_col_kind(Q, j + 1) != GLP_CV) {
      ok = std::fabs(v - std::round(v)) <= r.inttol;
      v = std::round(v);
    }
    int t = glp_get_col_type(Q, j + 1);
    if ((t == GLP_LO || t == GLP_DB || t == GLP_FX) && v < glp_get_col_lb(Q, j + 1) - r.feastol) ok = false;
    if ((t == GLP_UP || t == GLP_DB || t == GLP_FX) && v > glp_get_col_ub(Q, j + 1) + r.feastol) ok = false;
    glp_set_col_bnds(Q, j + 1, GLP_FX, v, v);
  }
  if (ok) {
    Run s;
    sub_solve(r, s, Q);
    ok = !s.pool.empty();
    if (ok) {
      x = s.x;
      obj = s.obj;
    }
  }
  glp_delete_prob(Q);
  return ok;
}

void load_starts(Run &r) {
  int k0 = std::max(1, r.m->numstart);
  for (int k = 0; k < k0; k++) {
    std::vector<double> x(r.n, UNDEF);
    bool any = false;
    for (int j = 0; j < r.n; j++) {
      auto it = r.m->vars[j].start.find(k);
      if (it != r.m->vars[j].start.end() && std::fabs(it->second) < INF) {
        x[j] = it->second;
        any = true;
      }
    }
    if (!any) continue;
    double obj;
    if (complete(r, x, obj)) {
      r.pending.push_back(x);
      if (r.log) model_log(r.m, fmt("Loaded MIP start %d with objective %.6g", k, obj));
    } else if (r.log) {
      model_log(r.m, fmt("MIP start %d is infeasible and was discarded", k));
    }
  }
}

void read_lp(Run &r) {
  glp_prob *P = r.P;
  int rows = glp_get_num_rows(P);
  r.obj = glp_get_obj_val(P);
  r.x.resize(r.n);
  r.rc.resize(r.n);
  r.vbasis.resize(r.n);
  for (int j = 0; j < r.n; j++) {
    r.x[j] = glp_get_col_prim(P, j + 1);
    r.rc[j] = glp_get_col_dual(P, j + 1);
    int st = glp_get_col_stat(P, j + 1);
    r.vbasis[j] = st == GLP_BS ? 0 : st == GLP_NU ? -2 : st == GLP_NF ? -3 : -1;
  }
  r.pi.resize(rows);
  r.cbasis.resize(rows);
  for (int i = 0; i < rows; i++) {
    r.pi[i] = glp_get_row_dual(P, i + 1);
    int st = glp_get_row_stat(P, i + 1);
    r.cbasis[i] = st == GLP_BS ? 0 : st == GLP_NF ? -3 : -1;
  }
  r.bound = r.obj;
  r.sols = r.pool = {r.x};
  r.solobj = r.poolobj = {r.obj};
}

void solve_prob(Run &r) {
  glp_prob *P = r.P;
  r.it0 = glp_get_it_cnt(P);
  int st = lp_loop(r);
  if (!r.mip || st != OPTIMAL) {
    if (r.mip && st == UNBOUNDED) {           // an unbounded relaxation: the MIP is unbounded if feasible
      glp_prob *Q = glp_create_prob();
      glp_copy_prob(Q, P, GLP_OFF);
      set_obj(Q, {}, 0, 1);
      Run s;
      init(s, r.m, Q, r.t0);
      solve_prob(s);
      st = s.pool.empty() ? (s.status == INFEASIBLE ? INFEASIBLE : INF_OR_UNBD) : UNBOUNDED;
      glp_delete_prob(Q);
    }
    r.status = st;
    if (st == OPTIMAL) read_lp(r);
    r.iters = glp_get_it_cnt(P) - r.it0;
    return;
  }
  r.bound = glp_get_obj_val(P);
  if (r.log)
    model_log(r.m, fmt("Root relaxation: objective %.6e, %d iterations, %.2f seconds", r.bound,
                       glp_get_it_cnt(P) - r.it0, now() - r.t0));
  r.base = glp_create_prob();
  glp_copy_prob(r.base, P, GLP_OFF);
  if (r.starts) load_starts(r);
  if (r.log) {
    model_log(r.m, "");
    model_log(r.m, "    Nodes    Open |    Incumbent       BestBd      Gap |   Time");
  }
  glp_iocp c;
  glp_init_iocp(&c);
  c.msg_lev = GLP_MSG_OFF;
  c.presolve = GLP_OFF;
  c.sr_heur = GLP_OFF;
  c.cb_func = glpk_cb;
  c.cb_info = &r;
  c.tol_int = std::min(std::max(r.inttol, 1e-9), 1e-1);
  c.mip_gap = std::max(r.gap, 0.0);
  c.tm_lim = (int)std::min(std::max(r.tlim - (now() - r.t0), 0.0) * 1000 + 1, 1e9);
  int ret = glp_intopt(P, &c);
  glp_delete_prob(r.base);
  r.base = nullptr;
  if (ret == 0 || ret == GLP_EMIPGAP) st = glp_mip_status(P) == GLP_NOFEAS || r.sols.empty() ? INFEASIBLE : OPTIMAL;
  else if (ret == GLP_ESTOP) st = r.stop ? r.stop : INTERRUPTED;
  else if (ret == GLP_ETMLIM) st = TIME_LIMIT;
  else if (ret == GLP_EBOUND) st = INFEASIBLE;
  else st = NUMERIC;
  r.status = st;
  r.iters = glp_get_it_cnt(P) - r.it0;
  if (ret == 0) r.open = 0;
  std::vector<int> order(r.sols.size());
  for (size_t k = 0; k < order.size(); k++) order[k] = (int)k;
  std::stable_sort(order.begin(), order.end(), [&](int a, int b) { return better(r, r.solobj[a], r.solobj[b]); });
  for (int k : order)
    if ((int)r.pool.size() < std::max(1, r.poolmax)) {
      r.pool.push_back(r.sols[k]);
      r.poolobj.push_back(r.solobj[k]);
    }
  if (!r.pool.empty()) {
    r.x = r.pool[0];
    r.obj = r.poolobj[0];
    if (ret == 0 || (r.sense > 0 ? r.bound > r.obj : r.bound < r.obj)) r.bound = r.obj;
  }
  if (st == INFEASIBLE) r.bound = UNDEF;
}

// ---- the optimize of a model ----

const char *status_text(int st) {
  switch (st) {
    case OPTIMAL: return "Optimal solution found";
    case INFEASIBLE: return "Model is infeasible";
    case INF_OR_UNBD: return "Model is infeasible or unbounded";
    case UNBOUNDED: return "Model is unbounded";
    case ITERATION_LIMIT: return "Iteration limit reached";
    case NODE_LIMIT: return "Node limit reached";
    case TIME_LIMIT: return "Time limit reached";
    case SOLUTION_LIMIT: return "Solution limit reached";
    case INTERRUPTED: return "Solve interrupted";
    default: return "Numerical trouble encountered";
  }
}

void log_end(Run &r) {
  Model *m = r.m;
  model_log(m, "");
  if (!r.mip) {
    model_log(m, fmt("Solved in %.0f iterations and %.2f seconds", r.iters, now() - r.t0));
    if (r.status == OPTIMAL) model_log(m, fmt("Optimal objective  %.9e", r.obj));
    else model_log(m, status_text(r.status));
    return;
  }
  model_log(m, fmt("Explored %.0f nodes (%.0f simplex iterations) in %.2f seconds", r.nodes, r.iters,
                   now() - r.t0));
  std::string line = fmt("Solution count %d:", (int)r.pool.size());
  for (size_t k = 0; k < r.pool.size() && k < 10; k++) line += fmt(" %.6g", r.poolobj[k]);
  model_log(m, line);
  model_log(m, "");
  if (r.status == OPTIMAL) model_log(m, fmt("Optimal solution found (tolerance %.2e)", r.gap));
  else model_log(m, status_text(r.status));
  if (!r.pool.empty())
    model_log(m, fmt("Best objective %.12e, best bound %.12e, gap %.4f%%", r.obj, r.bound,
                     100 * std::min(mipgap(r.obj, r.bound), 1.0)));
}

void fill(Solution &sol, Run &r) {
  sol.status = r.status;
  sol.x = r.x;
  sol.pool = r.pool;
  sol.poolobj = r.poolobj;
  sol.itercount += r.iters;
  sol.nodecount += r.nodes;
  if (!r.pool.empty()) sol.objval = r.obj;
  if (!r.mip) {
    sol.rc = r.rc;
    sol.pi = r.pi;
    sol.vbasis = r.vbasis;
    sol.cbasis = r.cbasis;
    if (r.status == OPTIMAL) sol.objbound = r.obj;
  } else {
    if (std::fabs(r.bound) <= INF) sol.objbound = r.bound;
    if (!r.pool.empty()) sol.num["MIPGap"] = mipgap(r.obj, r.bound);
    sol.num["OpenNodeCount"] = r.open;
  }
}

// The slack of every row at the solution x.
void slacks(Model *m, Solution &sol) {
  const std::vector<double> &x = sol.x;
  if (sol.pool.empty() || x.size() != m->vars.size()) return;
  sol.slack.assign(m->constrs.size(), 0);
  for (size_t i = 0; i < m->constrs.size(); i++) {
    const Constr &c = m->constrs[i];
    double a = 0;
    for (auto &t : c.row)
      if (t.first >= 0 && t.first < (int)x.size()) a += t.second * x[t.first];
    sol.slack[i] = c.rhs - a;
  }
}

std::vector<double> obj_vector(Model *m, size_t k) {
  std::vector<double> c(m->vars.size());
  for (size_t j = 0; j < c.size(); j++) c[j] = coef(m->vars[j], k);
  return c;
}

// Hierarchical passes by priority (highest first), objectives blended by weight within a pass;
// each pass's optimum, within the tolerances, is kept by a row while the later passes are solved.
void multiobj(Model *m, Solution &sol, double t0) {
  int nobj = (int)m->objs.size(), n = (int)m->vars.size();
  std::vector<int> prios;
  for (const ObjInfo &o : m->objs) prios.push_back(o.priority);
  std::sort(prios.begin(), prios.end(), std::greater<int>());
  prios.erase(std::unique(prios.begin(), prios.end()), prios.end());
  model_log(m, fmt("Multi-objectives: %d objectives, %d passes", nobj, (int)prios.size()));
  glp_prob *P = make_prob(m, false, -1);
  std::vector<double> x;
  bool have = false;
  int status = LOADED;
  for (size_t p = 0; p < prios.size(); p++) {
    std::vector<double> c(n, 0.0);
    double c0 = 0, abstol = 0, reltol = 0;
    Run r;
    for (int k = 0; k < nobj; k++) {
      const ObjInfo &o = m->objs[k];
      if (o.priority != prios[p]) continue;
      r.objnums.push_back(k);
      for (int j = 0; j < n; j++) c[j] += o.weight * coef(m->vars[j], k);
      c0 += o.weight * o.con;
      abstol = std::max(abstol, o.abstol);
      reltol = std::max(reltol, o.reltol);
      sol.num["ObjNPass" + std::to_string(k)] = (double)p;
    }
    model_log(m, "");
    model_log(m, fmt("Multi-objectives: optimize pass %d, priority %d", (int)p, prios[p]));
    set_obj(P, c, c0, m->sense);
    init(r, m, P, t0);
    r.cbs = r.log = true;
    r.starts = p == 0;
    double tp = now();
    active = &r;
    solve_prob(r);
    active = nullptr;
    log_end(r);
    std::string pk = "ObjPassN", ps = std::to_string(p);
    sol.num[pk + "Status" + ps] = r.status;
    sol.num[pk + "ObjVal" + ps] = r.pool.empty() ? UNDEF : r.obj;
    sol.num[pk + "ObjBound" + ps] = std::fabs(r.bound) <= INF ? r.bound : UNDEF;
    sol.num[pk + "IterCount" + ps] = r.iters;
    sol.num[pk + "NodeCount" + ps] = r.nodes;
    sol.num[pk + "OpenNodeCount" + ps] = r.open;
    sol.num[pk + "MIPGap" + ps] = r.mip && !r.pool.empty() ? mipgap(r.obj, r.bound) : UNDEF;
    sol.num[pk + "Runtime" + ps] = now() - tp;
    sol.num[pk + "Work" + ps] = now() - tp;
    sol.num["NumObjPasses"] = (double)p + 1;
    sol.itercount += r.iters;
    sol.nodecount += r.nodes;
    CbData d = cbdata(r, MULTIOBJ);
    d.x = r.pool.empty() ? nullptr : &r.x;
    d.status = r.status;
    d.objcnt = (int)p + 1;
    call(m, d);
    if (!r.pool.empty()) {
      x = r.x;
      have = true;
    }
    bool skip = r.stoppass && !m->terminate;    // GRBcbstoponemultiobj: on to the next pass
    status = skip && have ? OPTIMAL : r.status;
    if (status != OPTIMAL && !skip) break;
    if (!r.pool.empty() && p + 1 < prios.size()) {   // keep this pass's optimum within its tolerances
      Row w;
      for (int j = 0; j < n; j++)
        if (c[j] != 0) {
          w.ind.push_back(j);
          w.val.push_back(c[j]);
        }
      double tol = std::max(abstol, reltol * std::fabs(r.obj));
      w.sense = m->sense < 0 ? '>' : '<';
      w.rhs = r.obj - c0 + (m->sense < 0 ? -tol : tol);
      add_row(P, w);
    }
  }
  glp_delete_prob(P);
  sol.status = status;
  if (have) {
    sol.x = x;
    for (int k = 0; k < nobj; k++) {
      double v = m->objs[k].con;
      for (int j = 0; j < n; j++) v += coef(m->vars[j], k) * x[j];
      sol.objnval.push_back(v);
    }
    sol.objval = sol.objnval[0];
    sol.pool = {x};
    sol.poolobj = {sol.objval};
  }
}

void scenarios(Model *m, Solution &sol, double t0) {
  for (int s = 0; s < m->numscenarios; s++) {
    glp_prob *P = make_prob(m, false, s);
    std::vector<double> c(m->vars.size());
    for (size_t j = 0; j < c.size(); j++) c[j] = scen(m->vars[j].scenobj, s, coef(m->vars[j], 0));
    set_obj(P, c, m->objs[0].con, m->sense);
    Run r;
    init(r, m, P, t0);
    solve_prob(r);
    glp_delete_prob(P);
    double none = m->sense < 0 ? -INF : INF;
    sol.scenobj[s] = r.pool.empty() ? none : r.obj;
    sol.scenbound[s] = r.status == INFEASIBLE ? none : r.mip ? r.bound : r.status == OPTIMAL ? r.obj : -none;
    if (!r.pool.empty()) sol.scenx[s] = r.x;
    model_log(m, fmt("Scenario %d: %s, objective %.9e", s, status_text(r.status), sol.scenobj[s]));
    if (m->terminate) break;
  }
}

void solve_model(Model *m) {
  double t0 = now();
  active_t0 = t0;
  int old = glp_term_out(GLP_OFF);
  int n = (int)m->vars.size(), rows = (int)m->constrs.size(), nz = 0, ints = 0, bins = 0;
  for (const Constr &c : m->constrs) nz += (int)c.row.size();
  for (const Var &v : m->vars) {
    ints += v.vtype == 'B' || v.vtype == 'I';
    bins += v.vtype == 'B' || (v.vtype == 'I' && v.lb >= 0 && v.ub <= 1);
  }
  model_log(m, fmt("Optimize a model with %d rows, %d columns and %d nonzeros", rows, n, nz));
  if (ints) model_log(m, fmt("Variable types: %d continuous, %d integer (%d binary)", n - ints, ints, bins));
  Solution sol;
  if (m->objs.size() > 1) {
    multiobj(m, sol, t0);
  } else {
    glp_prob *P = make_prob(m, false, -1);
    std::vector<double> c = obj_vector(m, 0);
    set_obj(P, c, m->objs[0].con, m->sense);
    Run r;
    init(r, m, P, t0);
    r.cbs = r.log = r.starts = true;
    active = &r;
    solve_prob(r);
    active = nullptr;
    glp_delete_prob(P);
    log_end(r);
    fill(sol, r);
    if (!r.pool.empty()) sol.objnval = {r.obj};
    if (m->numscenarios > 0 && !m->terminate) scenarios(m, sol, t0);
  }
  slacks(m, sol);
  sol.runtime = now() - t0;
  glp_term_out(old);
  m->sol = std::move(sol);
}

}  // namespace

// ---- cross-file helpers ----

void model_log(Model *m, const std::string &line) {
  if (!m) return;
  env_log(m->env, line);
  if (in_message || !m->cb || !geti(m->env, "OutputFlag")) return;
  CbData d;
  d.r = active;
  d.m = m;
  d.where = MESSAGE;
  d.msg = line.c_str();
  in_message = true;
  call(m, d);
  in_message = false;
}

std::string unsupported(Model *m) {
  std::vector<std::string> what;
  bool q = false, pwl = false, semi = false;
  for (double v : m->qval) q = q || v != 0;
  for (const Var &v : m->vars) {
    pwl = pwl || !v.pwlx.empty();
    semi = semi || v.vtype == 'S' || v.vtype == 'N';
  }
  if (q) what.push_back("a quadratic objective");
  if (!m->qconstrs.empty()) what.push_back("quadratic constraints");
  if (!m->nlobj.opcode.empty()) what.push_back("a nonlinear objective");
  if (!m->nlconstrs.empty()) what.push_back("nonlinear constraints");
  if (!m->sos.empty()) what.push_back("SOS constraints");
  if (!m->genconstrs.empty()) what.push_back("general constraints");
  if (pwl) what.push_back("piecewise-linear objectives");
  if (semi) what.push_back("semi-continuous or semi-integer variables");
  std::string s;
  for (size_t k = 0; k < what.size(); k++) s += (k ? ", " : "") + what[k];
  return s;
}

int glpk_solve(Model *m, const std::vector<double> &c, double c0, bool relax, std::vector<double> &x,
               double &objval, std::vector<double> *pi, std::vector<double> *rc) {
  int old = glp_term_out(GLP_OFF);
  glp_prob *P = make_prob(m, relax, -1);
  set_obj(P, c, c0, m->sense);
  Run r;
  init(r, m, P, now());
  solve_prob(r);
  glp_delete_prob(P);
  glp_term_out(old);
  x = r.x;
  objval = r.pool.empty() ? UNDEF : r.obj;
  if (pi) *pi = r.mip ? std::vector<double>() : r.pi;
  if (rc) *rc = r.mip ? std::vector<double>() : r.rc;
  return r.status;
}

int optimize(Model *m) {
  std::string what = unsupported(m);
  if (!what.empty())
    return error(NOT_SUPPORTED, "Unable to optimize a model with %s: the stand-in solves linear and "
                 "mixed-integer linear models only", what.c_str());
  m->terminate = false;
  solve_model(m);
  return 0;
}

// ---- solving ----

EXPORT int GRBoptimize(Model *m) {
  CHECK_MODEL(m);
  return optimize(m);
}

EXPORT int GRBoptimizeasync(Model *m) {
  CHECK_MODEL(m);
  std::string what = unsupported(m);
  if (!what.empty()) return optimize(m);
  if (m->worker.joinable()) m->worker.join();
  m->terminate = false;
  m->asyncresult = 0;
  m->running = true;
  m->worker = std::thread([m] {
    solve_model(m);
    glp_free_env();
    m->running = false;
  });
  return 0;
}

EXPORT int GRBsync(Model *m) {
  if (!m) return error(NULL_ARGUMENT, "NULL model");
  if (m->worker.joinable()) {
    if (m->worker.get_id() == std::this_thread::get_id())
      return error(OPTIMIZATION_IN_PROGRESS, "Sync called from inside the asynchronous solve");
    m->worker.join();
  }
  int e = m->asyncresult;
  m->asyncresult = 0;
  return e ? error(e, "Asynchronous optimization failed") : 0;
}

EXPORT void GRBterminate(Model *m) {
  if (m) m->terminate = true;
}

// ---- callbacks ----

EXPORT int GRBsetcallbackfuncadv(Model *m, GRBcbfunc cb, void *usrdata, unsigned int wheres) {
  CHECK_MODEL(m);
  m->cb = cb;
  m->cbusr = cb ? usrdata : nullptr;
  m->cbmask = cb ? wheres : 0x7fffffff;
  return 0;
}

// Type (-1 unknown, 1 int, 2 double, 3 string) and size (0 scalar, else vector length) of a what code.
EXPORT int GRBgetcbwhatinfo(void *cbdata, int what, int *typeP, int *sizeP) {
  CbData *d = (CbData *)cbdata;
  int type = -1, size = 0, w = what % 1000, g = what / 1000;
  switch (g) {
    case 1: if (w <= 4) type = 1; break;
    case 2: if (w <= 4) type = w == 4 ? 1 : 2; break;
    case 3: if (w <= 8) type = w == 3 || w == 4 || w >= 7 ? 1 : 2; break;
    case 4: if (w >= 1 && w <= 8) type = w >= 6 ? 1 : 2; break;
    case 5: if (w >= 1 && w <= 9) type = w == 1 || w >= 6 ? 1 : 2; break;
    case 6: if (w >= 1 && w <= 5) type = w == 1 ? 3 : 2; break;
    case 7: if (w >= 1 && w <= 6) type = w == 1 ? 1 : 2; break;
    case 8: if (w >= 1 && w <= 12) type = w <= 2 || w == 7 ? 1 : 2; break;
    case 9: if (w >= 1 && w <= 6) type = 1; break;
    case 10: if (w >= 1 && w <= 6) type = w == 1 ? 1 : 2; break;
    case 11: if (w >= 1 && w <= 5) type = w == 1 ? 1 : 2; break;
  }
  if (what == 4001 || what == 5002 || what == 8003) size = d && d->r ? d->r->n : d && d->m ? (int)d->m->vars.size() : 0;
  if (typeP) *typeP = type;
  if (sizeP) *sizeP = size;
  return type < 0 ? error(INVALID_ARGUMENT, "Unknown callback what code %d", what) : 0;
}

// A scalar of the SIMPLEX, MIP, MIPSOL, MIPNODE or MULTIOBJ callback; false when the stand-in has none.
static bool cb_value(const CbData &d, int what, double &v) {
  enum { OBJBST, OBJBND, NODCNT, SOLCNT, CUTCNT, NODLFT, ITRCNT, OPENSC, PHASE, OBJ, STATUS, OBJCNT, GAP, TIME,
         PRIMINF, DUALINF, ISPERT };
  static const std::map<int, int> meaning = {
    {2000, ITRCNT}, {2001, OBJ}, {2002, PRIMINF}, {2003, DUALINF}, {2004, ISPERT},
    {3000, OBJBST}, {3001, OBJBND}, {3002, NODCNT}, {3003, SOLCNT}, {3004, CUTCNT}, {3005, NODLFT},
    {3006, ITRCNT}, {3007, OPENSC}, {3008, PHASE}, {4002, OBJ}, {4003, OBJBST}, {4004, OBJBND},
    {4005, NODCNT}, {4006, SOLCNT}, {4007, OPENSC}, {4008, PHASE}, {5001, STATUS}, {5003, OBJBST},
    {5004, OBJBND}, {5005, NODCNT}, {5006, SOLCNT}, {5008, OPENSC}, {5009, PHASE}, {8001, OBJCNT},
    {8002, SOLCNT}, {8004, ITRCNT}, {8005, OBJBST}, {8006, OBJBND}, {8007, STATUS}, {8008, GAP},
    {8009, NODCNT}, {8010, NODLFT}, {8011, TIME}, {8012, TIME}};
  auto it = meaning.find(what);
  if (it == meaning.end()) return false;
  const Run &r = *d.r;
  switch (it->second) {
    case OBJBST: v = best(r); break;
    case OBJBND: v = r.bound; break;
    case NODCNT: v = r.nodes; break;
    case SOLCNT: v = (double)r.sols.size(); break;
    case CUTCNT: v = r.cuts; break;
    case NODLFT: v = r.open; break;
    case ITRCNT: v = glp_get_it_cnt(r.P) - r.it0; break;
    case OPENSC: v = r.m->numscenarios; break;      // scenarios are solved after the base model
    case PHASE: v = 1; break;                        // MIP_PHASE_SEARCH: the only phase here
    case OBJ: v = d.obj; break;
    case STATUS: v = d.status; break;
    case OBJCNT: v = d.objcnt; break;
    case GAP: v = mipgap(best(r), r.bound); break;
    case PRIMINF: v = infeasibility(r.P, false); break;
    case DUALINF: v = infeasibility(r.P, true); break;
    case ISPERT: v = 0; break;                       // GLPK's simplex does not perturb
    default: v = now() - r.t0; break;
  }
  return true;
}

EXPORT int GRBcbget(void *cbdata, int where, int what, void *resultP) {
  CbData *d = (CbData *)cbdata;
  if (!d || !resultP) return error(NULL_ARGUMENT, "NULL callback data or result");
  int type, size;
  if (GRBgetcbwhatinfo(cbdata, what, &type, &size)) return INVALID_ARGUMENT;
  bool anywhere = what >= 6002 && what <= 6005;
  if (!anywhere && (what / 1000 != where || where != d->where))
    return error(CALLBACK, "Callback value %d is not available in where %d", what, d->where);
  Run *r = d->r;
  double t0 = r ? r->t0 : active_t0;
  double v = 0;
  switch (what) {
    case 6001:
      *(const char **)resultP = d->msg;
      return 0;
    case 6002: case 6003: v = now() - t0; break;
    case 6004: case 6005: {
      int cnt, cpeak;
      size_t total, tpeak;
      glp_mem_usage(&cnt, &cpeak, &total, &tpeak);
      v = (what == 6004 ? total : tpeak) / 1e9;
      break;
    }
    case 4001: case 5002: case 8003:
      if (!d->x) return error(DATA_NOT_AVAILABLE, "No solution vector available");
      std::copy(d->x->begin(), d->x->end(), (double *)resultP);
      return 0;
    default:
      if (!r || !cb_value(*d, what, v)) return error(DATA_NOT_AVAILABLE, "Callback value %d is not available", what);
  }
  if (type == 1) *(int *)resultP = (int)v;
  else *(double *)resultP = v;
  return 0;
}

EXPORT int GRBcbsolution(void *cbdata, const double *solution, double *objvalP) {
  CbData *d = (CbData *)cbdata;
  if (!d || !solution) return error(NULL_ARGUMENT, "NULL callback data or solution");
  if (objvalP) *objvalP = INF;
  Run *r = d->r;
  if ((d->where != MIP && d->where != MIPSOL && d->where != MIPNODE) || !r || !r->base)
    return error(CALLBACK, "A solution can only be given in the MIP, MIPSOL and MIPNODE callbacks");
  std::vector<double> x(solution, solution + r->n);
  double obj;
  if (!complete(*r, x, obj)) return 0;
  r->pending.push_back(x);
  if (objvalP) *objvalP = obj;
  return 0;
}

static int cbrow(void *cbdata, int len, const int *ind, const double *val, char sense, double rhs, bool lazy) {
  CbData *d = (CbData *)cbdata;
  if (!d || (len > 0 && (!ind || !val))) return error(NULL_ARGUMENT, "NULL callback data or row");
  if ((d->where != MIPSOL && d->where != MIPNODE) || !d->r)
    return error(CALLBACK, "Cuts and lazy constraints can only be added in the MIPSOL and MIPNODE callbacks");
  if (sense != '<' && sense != '>' && sense != '=') return error(INVALID_ARGUMENT, "Invalid sense '%c'", sense);
  std::map<int, double> row;
  for (int k = 0; k < len; k++) {
    if (ind[k] < 0 || ind[k] >= d->r->n) return error(INDEX_OUT_OF_RANGE, "Variable index %d out of range", ind[k]);
    row[ind[k]] += val[k];
  }
  Row w;
  for (auto &t : row) {
    w.ind.push_back(t.first);
    w.val.push_back(t.second);
  }
  w.sense = sense;
  w.rhs = rhs;
  w.lazy = lazy;
  d->r->newrows.push_back(w);
  return 0;
}

EXPORT int GRBcbcut(void *cbdata, int len, const int *ind, const double *val, char sense, double rhs) {
  return cbrow(cbdata, len, ind, val, sense, rhs, false);
}

EXPORT int GRBcblazy(void *cbdata, int len, const int *ind, const double *val, char sense, double rhs) {
  return cbrow(cbdata, len, ind, val, sense, rhs, true);
}

// The stand-in's solve has a single phase, so there is nothing to proceed to.
EXPORT int GRBcbproceed(void *cbdata) {
  return cbdata ? 0 : error(NULL_ARGUMENT, "NULL callback data");
}

EXPORT int GRBcbstoponemultiobj(Model *m, void *cbdata, int objnum) {
  CbData *d = (CbData *)cbdata;
  if (!m || !d) return error(NULL_ARGUMENT, "NULL model or callback data");
  if (objnum < 0 || objnum >= (int)m->objs.size())
    return error(INVALID_ARGUMENT, "Objective %d out of range", objnum);
  Run *r = d->r;
  if (r && std::find(r->objnums.begin(), r->objnums.end(), objnum) != r->objnums.end()) r->stoppass = true;
  return 0;
}

EXPORT int GRBcbsetintparam(void *cbdata, const char *name, int value) {
  CbData *d = (CbData *)cbdata;
  return d ? GRBsetintparam(d->m->env, name, value) : error(NULL_ARGUMENT, "NULL callback data");
}

EXPORT int GRBcbsetdblparam(void *cbdata, const char *name, double value) {
  CbData *d = (CbData *)cbdata;
  return d ? GRBsetdblparam(d->m->env, name, value) : error(NULL_ARGUMENT, "NULL callback data");
}

EXPORT int GRBcbsetstrparam(void *cbdata, const char *name, const char *value) {
  CbData *d = (CbData *)cbdata;
  return d ? GRBsetstrparam(d->m->env, name, value) : error(NULL_ARGUMENT, "NULL callback data");
}

// ---- concurrent and multi-objective envs: parameter stores copied from the model env ----

static Env *side_env(Model *m, std::vector<Env *> Model::*envs, int num) {
  if (!m || num < 0) {
    error(m ? INVALID_ARGUMENT : NULL_ARGUMENT, "Invalid model or env number %d", num);
    return nullptr;
  }
  std::vector<Env *> &v = m->*envs;
  while ((int)v.size() <= num) v.push_back(env_copy(m->env));
  return v[num];
}

static void discard(Model *m, std::vector<Env *> Model::*envs) {
  if (!m) return;
  for (Env *e : m->*envs) env_release(e);
  (m->*envs).clear();
}

EXPORT Env *GRBgetconcurrentenv(Model *m, int num) { return side_env(m, &Model::concurrentenvs, num); }
EXPORT void GRBdiscardconcurrentenvs(Model *m) { discard(m, &Model::concurrentenvs); }
EXPORT Env *GRBgetmultiobjenv(Model *m, int num) { return side_env(m, &Model::multiobjenvs, num); }
EXPORT void GRBdiscardmultiobjenvs(Model *m) { discard(m, &Model::multiobjenvs); }
