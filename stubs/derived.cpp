// Part of libsolvetia.so, the stand-in for the native solver library (see solvetia.h): derived
// models (fixed, relaxed, presolved, linearized, dual, feasibility, single scenario),
// ConvertToFixed, FeasRelax, the IIS deletion filter and tuning.
#include "solvetia.h"

#include <algorithm>
#include <cmath>

namespace {

// The bounds [lo, hi] of row i: a.x >= lo and a.x <= hi, infinite as +-INF.
void row_bounds(const Constr &c, double &lo, double &hi) {
  lo = c.sense == '<' ? -INF : c.rhs;
  hi = c.sense == '>' ? INF : c.rhs;
}

int add_var(Model *m, double lb, double ub, char vtype, const std::string &name) {
  Var v;
  v.lb = lb;
  v.ub = ub;
  v.vtype = vtype;
  v.name = name;
  v.obj.assign(std::max<size_t>(1, m->objs.size()), 0.0);
  m->vars.push_back(v);
  return (int)m->vars.size() - 1;
}

void add_row(Model *m, const std::map<int, double> &row, char sense, double rhs,
             const std::string &name) {
  Constr c;
  c.row = row;
  c.sense = sense;
  c.rhs = rhs;
  c.name = name;
  m->constrs.push_back(c);
}

// An internal working copy whose solves stay quiet.
Model *quiet_copy(Model *m) {
  Model *t = model_copy(m, nullptr);
  if (t) t->env->num["OutputFlag"] = 0;
  return t;
}

bool pending(Model *m) {
  size_t n[6] = {m->vars.size(), m->constrs.size(), m->sos.size(), m->qconstrs.size(),
                 m->genconstrs.size(), m->nlconstrs.size()};
  for (int k = 0; k < 6; k++)
    if ((int)n[k] != m->updated[k]) return true;
  return false;
}

// Fixes the discrete variables of m at the values x and makes them continuous; SOS members at zero
// are fixed at zero and the SOS constraints dropped. Without values (x empty) only the SOS go.
void fix_discrete(Model *m, const std::vector<double> &x) {
  for (const SOS &s : m->sos)
    for (int j : s.ind)
      if (j >= 0 && j < (int)x.size() && std::fabs(x[j]) <= 1e-6) m->vars[j].lb = m->vars[j].ub = 0;
  m->sos.clear();
  for (size_t j = 0; j < x.size() && j < m->vars.size(); j++) {
    Var &v = m->vars[j];
    if (v.vtype == 'C') continue;
    double val = std::fabs(x[j]) <= 1e-6 ? 0 : x[j];
    if (v.vtype != 'S' || val == 0) v.lb = v.ub = v.vtype == 'S' ? 0 : std::round(val);
    v.vtype = 'C';
  }
}

// Replaces every objective of m by a single empty one to minimize.
void clear_objective(Model *m) {
  m->objs = {ObjInfo()};
  for (Var &v : m->vars) {
    v.obj = {0};
    v.pwlx.clear();
    v.pwly.clear();
  }
  m->qrow.clear();
  m->qcol.clear();
  m->qval.clear();
  m->nlobj = NLTree();
  m->sense = 1;
}

struct Art {
  int var;      // the variable that carries the penalty (the violation, or its indicator)
  double pen;
};

// Appends the artificial variables (and rows) of a feasibility relaxation of the given type to m
// and updates it. A penalty of INF, or a NULL array, means no relaxation of that kind.
std::vector<Art> relax_into(Model *m, int type, const double *lbpen, const double *ubpen,
                            const double *rhspen) {
  std::vector<Art> arts;
  int n = (int)m->vars.size(), r = (int)m->constrs.size();
  for (int i = 0; rhspen && i < r; i++) {
    char sense = m->constrs[i].sense;
    if (rhspen[i] >= INF || std::fabs(m->constrs[i].rhs) >= BIG) continue;
    if (sense != '<') {
      int a = add_var(m, 0, INF, 'C', "ArtP_" + row_name(m, i));
      m->constrs[i].row[a] = 1;
      arts.push_back({a, rhspen[i]});
    }
    if (sense != '>') {
      int a = add_var(m, 0, INF, 'C', "ArtN_" + row_name(m, i));
      m->constrs[i].row[a] = -1;
      arts.push_back({a, rhspen[i]});
    }
  }
  for (int j = 0; j < n; j++) {
    char vtype = m->vars[j].vtype;
    if (vtype != 'C' && vtype != 'I') continue;
    if (lbpen && ubpen && lbpen[j] < INF && !infinite(m->vars[j].lb)) {
      int a = add_var(m, 0, INF, 'C', "ArtL_" + var_name(m, j));
      add_row(m, {{j, 1}, {a, 1}}, '>', m->vars[j].lb, "ArtL_" + var_name(m, j));
      m->vars[j].lb = -INF;
      arts.push_back({a, lbpen[j]});
    }
    if (lbpen && ubpen && ubpen[j] < INF && !infinite(m->vars[j].ub)) {
      int a = add_var(m, 0, INF, 'C', "ArtU_" + var_name(m, j));
      add_row(m, {{j, 1}, {a, -1}}, '<', m->vars[j].ub, "ArtU_" + var_name(m, j));
      m->vars[j].ub = INF;
      arts.push_back({a, ubpen[j]});
    }
  }
  if (type == 2) {
    double bigm = getd(m->env, "FeasRelaxBigM");
    for (Art &a : arts) {
      std::string name = m->vars[a.var].name;
      int b = add_var(m, 0, 1, 'B', "Ind_" + name);
      add_row(m, {{a.var, 1}, {b, -bigm}}, '<', 0, "Ind_" + name);
      a.var = b;
    }
  }
  m->changed = true;
  model_update(m);
  return arts;
}

// Makes the violation of the artificials the objective of m (minimized).
void violation_objective(Model *m, int type, const std::vector<Art> &arts) {
  clear_objective(m);
  for (const Art &a : arts) {
    if (type == 1) {
      m->qrow.push_back(a.var);
      m->qcol.push_back(a.var);
      m->qval.push_back(a.pen);
    } else {
      m->vars[a.var].obj[0] += a.pen;
    }
  }
}

int read_force(const std::map<std::string, double> &num, const char *key) {
  auto it = num.find(key);
  return it == num.end() ? -1 : (int)it->second;
}

// Derived-model start: the argument checks and a fresh copy.
int derive(Model *m, Model **outP, Model **copyP) {
  if (!outP) return error(NULL_ARGUMENT, "NULL argument");
  *outP = nullptr;
  *copyP = model_copy(m, nullptr);
  if (!*copyP) return error(OUT_OF_MEMORY, "Unable to copy the model");
  return 0;
}

int done(Model *c, Model **outP) {
  model_update(c);
  *outP = c;
  return 0;
}

}  // namespace

// ---- derived models ----

EXPORT int GRBfixmodel(Model *m, Model **outP) {
  CHECK_MODEL(m);
  if (!outP) return error(NULL_ARGUMENT, "NULL argument");
  *outP = nullptr;
  if (m->sol.x.empty() || m->sol.x.size() < m->vars.size())
    return error(DATA_NOT_AVAILABLE, "Unable to create fixed model: no solution available");
  std::vector<double> x = m->sol.x;
  Model *c;
  if (int e = derive(m, outP, &c)) return e;
  fix_discrete(c, x);
  return done(c, outP);
}

EXPORT int GRBrelaxmodel(Model *m, Model **outP) {
  CHECK_MODEL(m);
  Model *c;
  if (int e = derive(m, outP, &c)) return e;
  for (Var &v : c->vars) {
    if (v.vtype == 'B') {
      v.lb = std::max(v.lb, 0.0);
      v.ub = std::min(v.ub, 1.0);
    } else if (v.vtype == 'S' || v.vtype == 'N') {
      v.lb = std::min(v.lb, 0.0);
      v.ub = std::max(v.ub, 0.0);
    }
    v.vtype = 'C';
  }
  c->sos.clear();
  return done(c, outP);
}

EXPORT int GRBpresolvemodel(Model *m, Model **outP) {
  CHECK_MODEL(m);
  Model *c;
  if (int e = derive(m, outP, &c)) return e;
  return done(c, outP);
}

EXPORT int GRBlinearizemodel(Model *m, Model **outP) {
  CHECK_MODEL(m);
  Model *c;
  if (int e = derive(m, outP, &c)) return e;
  return done(c, outP);
}

// The dual of an LP with general bounds. For a minimization (s = 1) of c.x subject to
// lo <= A x <= hi, l <= x <= u, the dual maximizes lo.yl + hi.yh + l.zl - u.zu subject to
// A'(yl + yh) + zl - zu = c with yl >= 0, yh <= 0, zl, zu >= 0; a maximization is dualized as the
// minimization of -c.x with the dual objective negated, so both optimal values agree.
EXPORT int GRBdualmodel(Model *m, Model **outP) {
  CHECK_MODEL(m);
  if (!outP) return error(NULL_ARGUMENT, "NULL argument");
  *outP = nullptr;
  for (const Var &v : m->vars)
    if (v.vtype != 'C') return error(NOT_FOR_MIP, "Unable to dualize a MIP model");
  std::string what = unsupported(m);
  if (!what.empty()) return error(NOT_SUPPORTED, "Unable to dualize a model with %s", what.c_str());
  Model *d;
  if (int e = derive(m, outP, &d)) return e;
  double s = m->sense;
  int n = (int)m->vars.size(), r = (int)m->constrs.size();
  d->vars.clear();
  d->constrs.clear();
  d->sos.clear();
  d->qconstrs.clear();
  d->genconstrs.clear();
  d->nlconstrs.clear();
  for (int k = 0; k < 6; k++) d->updated[k] = 0;
  clear_objective(d);
  d->numscenarios = 0;
  d->scennames.clear();
  d->numstart = 0;
  d->sense = -m->sense;
  d->objs[0].con = m->objs[0].con;
  // one dual row per primal column
  for (int j = 0; j < n; j++) add_row(d, {}, '=', s * m->vars[j].obj[0], var_name(m, j));
  for (int i = 0; i < r; i++) {
    double lo, hi;
    row_bounds(m->constrs[i], lo, hi);
    std::vector<int> ys;
    if (lo == hi) {
      ys.push_back(add_var(d, -INF, INF, 'C', row_name(m, i)));
      d->vars[ys[0]].obj[0] = s * lo;
    } else {
      if (!infinite(lo)) {
        ys.push_back(add_var(d, 0, INF, 'C', row_name(m, i) + "_lo"));
        d->vars[ys.back()].obj[0] = s * lo;
      }
      if (!infinite(hi)) {
        ys.push_back(add_var(d, -INF, 0, 'C', row_name(m, i) + "_hi"));
        d->vars[ys.back()].obj[0] = s * hi;
      }
    }
    for (auto &t : m->constrs[i].row)
      for (int y : ys) d->constrs[t.first].row[y] = t.second;
  }
  for (int j = 0; j < n; j++) {
    double l = m->vars[j].lb, u = m->vars[j].ub;
    if (!infinite(l) && !infinite(u) && l == u) {
      int w = add_var(d, -INF, INF, 'C', "fx_" + var_name(m, j));
      d->vars[w].obj[0] = s * l;
      d->constrs[j].row[w] = 1;
      continue;
    }
    if (!infinite(l) && l == 0 && infinite(u)) {
      d->constrs[j].sense = '<';
    } else if (!infinite(l)) {
      int z = add_var(d, 0, INF, 'C', "lb_" + var_name(m, j));
      d->vars[z].obj[0] = s * l;
      d->constrs[j].row[z] = 1;
    }
    if (!infinite(u) && u == 0 && infinite(l)) {
      d->constrs[j].sense = '>';
    } else if (!infinite(u)) {
      int z = add_var(d, 0, INF, 'C', "ub_" + var_name(m, j));
      d->vars[z].obj[0] = -s * u;
      d->constrs[j].row[z] = -1;
    }
  }
  return done(d, outP);
}

EXPORT int GRBfeasibility(Model *m, Model **outP) {
  CHECK_MODEL(m);
  Model *c;
  if (int e = derive(m, outP, &c)) return e;
  std::vector<double> ones(c->constrs.size(), 1.0);
  std::vector<Art> arts = relax_into(c, 0, nullptr, nullptr, ones.data());
  violation_objective(c, 0, arts);
  return done(c, outP);
}

EXPORT int GRBsinglescenariomodel(Model *m, Model **outP) {
  CHECK_MODEL(m);
  if (!outP) return error(NULL_ARGUMENT, "NULL argument");
  *outP = nullptr;
  int k = geti(m->env, "ScenarioNumber");
  if (m->numscenarios <= 0) return error(INVALID_ARGUMENT, "Model has no scenarios");
  if (k < 0 || k >= m->numscenarios)
    return error(INDEX_OUT_OF_RANGE, "ScenarioNumber %d out of range", k);
  Model *c;
  if (int e = derive(m, outP, &c)) return e;
  for (Var &v : c->vars) {
    if (v.scenlb.count(k)) v.lb = v.scenlb[k];
    if (v.scenub.count(k)) v.ub = v.scenub[k];
    if (v.scenobj.count(k)) v.obj[0] = v.scenobj[k];
    v.scenlb.clear();
    v.scenub.clear();
    v.scenobj.clear();
  }
  for (Constr &r : c->constrs) {
    if (r.scenrhs.count(k)) r.rhs = r.scenrhs[k];
    r.scenrhs.clear();
  }
  c->numscenarios = 0;
  c->scennames.clear();
  return done(c, outP);
}

// ---- in-place changes ----

EXPORT int GRBconverttofixed(Model *m) {
  CHECK_MODEL(m);
  if (pending(m))
    return error(MODEL_MODIFICATION, "Model has pending changes: update it before converting it to fixed");
  bool discrete = false;
  for (const Var &v : m->vars) discrete = discrete || v.vtype != 'C';
  if (discrete && m->sol.x.size() < m->vars.size())
    return error(DATA_NOT_AVAILABLE, "No solution available to fix the discrete variables");
  std::vector<double> x = m->sol.x;
  if (x.size() < m->vars.size()) x.clear();
  fix_discrete(m, x);
  // No bounds are left: each finite one becomes a linear row and every variable is free.
  for (int j = 0; j < (int)m->vars.size(); j++) {
    Var &v = m->vars[j];
    if (!infinite(v.lb) && v.lb == v.ub)
      add_row(m, {{j, 1}}, '=', v.lb, var_name(m, j) + "_fix");
    else {
      if (!infinite(v.lb)) add_row(m, {{j, 1}}, '>', v.lb, var_name(m, j) + "_lb");
      if (!infinite(v.ub)) add_row(m, {{j, 1}}, '<', v.ub, var_name(m, j) + "_ub");
    }
    v.lb = -INF;
    v.ub = INF;
  }
  m->genconstrs.clear();
  m->nlconstrs.clear();
  for (Var &v : m->vars) v.start.clear();
  m->numstart = 0;
  m->changed = true;
  model_update(m);
  return 0;
}

EXPORT int GRBfeasrelax(Model *m, int type, int minrelax, const double *lbpen, const double *ubpen,
                        const double *rhspen, double *feasobjP) {
  CHECK_MODEL(m);
  if (type < 0 || type > 2 || minrelax < 0 || minrelax > 1)
    return error(INVALID_ARGUMENT, "Invalid feasibility relaxation type %d or minrelax %d", type, minrelax);
  if (type == 1 && minrelax)
    return error(NOT_SUPPORTED, "A minimal quadratic feasibility relaxation is not supported");
  double minviol = 0;
  if (minrelax) {
    // Solve the relaxation on a copy first, so that a failure leaves the model as it was.
    // A tight integrality tolerance keeps big-M indicators from counting small violations as free.
    Model *t = quiet_copy(m);
    if (!t) return error(OUT_OF_MEMORY, "Unable to copy the model");
    t->env->num["IntFeasTol"] = 1e-9;
    std::vector<Art> arts = relax_into(t, type, lbpen, ubpen, rhspen);
    std::vector<double> c(t->vars.size(), 0.0), x;
    for (const Art &a : arts) c[a.var] += a.pen;
    t->sense = 1;
    int status = glpk_solve(t, c, 0, false, x, minviol);
    model_free(t);
    if (status != OPTIMAL)
      return error(DATA_NOT_AVAILABLE, "The feasibility relaxation has no optimal solution (status %d)", status);
    if (type == 2) {
      minviol = 0;
      for (const Art &a : arts) minviol += a.pen * std::round(x[a.var]);
    }
  }
  std::vector<Art> arts = relax_into(m, type, lbpen, ubpen, rhspen);
  if (minrelax) {
    std::map<int, double> row;
    for (const Art &a : arts) row[a.var] += a.pen;
    add_row(m, row, '<', minviol + 1e-9 * (1 + std::fabs(minviol)), "FeasRelaxMin");
  } else {
    violation_objective(m, type, arts);
  }
  m->changed = true;
  model_update(m);
  if (feasobjP) *feasobjP = minviol;
  return 0;
}

// ---- IIS: a deletion filter over the linear rows and the finite variable bounds ----

EXPORT int GRBcomputeIIS(Model *m) {
  CHECK_MODEL(m);
  Model *t = quiet_copy(m);
  if (!t) return error(OUT_OF_MEMORY, "Unable to copy the model");
  for (Var &v : t->vars)
    if (v.vtype == 'B') {
      v.vtype = 'I';
      v.lb = std::max(v.lb, 0.0);
      v.ub = std::min(v.ub, 1.0);
    }
  int n = (int)t->vars.size(), r = (int)t->constrs.size();
  std::vector<Constr> rows = t->constrs;
  std::vector<double> lbs(n), ubs(n), zero(n, 0.0), x;
  for (int j = 0; j < n; j++) {
    lbs[j] = t->vars[j].lb;
    ubs[j] = t->vars[j].ub;
  }
  // items 0..r-1 are rows, r..r+n-1 lower bounds, r+n..r+2n-1 upper bounds
  auto set = [&](int k, bool in) {
    if (k < r) {
      Constr &c = t->constrs[k];
      if (in) {
        c = rows[k];
      } else {
        c.row.clear();
        c.sense = '<';
        c.rhs = 0;
      }
    } else if (k < r + n) {
      t->vars[k - r].lb = in ? lbs[k - r] : -INF;
    } else {
      t->vars[k - r - n].ub = in ? ubs[k - r - n] : INF;
    }
  };
  bool inconclusive = false;
  auto infeasible = [&]() {
    double val;
    int status = glpk_solve(t, zero, 0, false, x, val);
    if (status != INFEASIBLE && status != INF_OR_UNBD && status != OPTIMAL && status != SUBOPTIMAL)
      inconclusive = true;
    return status == INFEASIBLE || status == INF_OR_UNBD;
  };
  std::vector<int> force(r + 2 * n), in(r + 2 * n, 0);
  for (int k = 0; k < r + 2 * n; k++) {
    if (k < r) force[k] = read_force(rows[k].num, "IISConstrForce");
    else if (k < r + n) force[k] = !infinite(lbs[k - r]) ? read_force(t->vars[k - r].num, "IISLBForce") : 0;
    else force[k] = !infinite(ubs[k - r - n]) ? read_force(t->vars[k - r - n].num, "IISUBForce") : 0;
    if (force[k] == 0) set(k, false);
    in[k] = force[k] == 1;
  }
  if (!infeasible()) {
    std::string what = unsupported(m);
    model_free(t);
    if (!what.empty())
      return error(NOT_SUPPORTED, "IIS of the linear part only; the model also has %s", what.c_str());
    return error(IIS_NOT_INFEASIBLE, "Cannot compute IIS on a feasible model");
  }
  for (int k = 0; k < r + 2 * n; k++) {
    if (force[k] == 0 || force[k] == 1) continue;
    set(k, false);
    if (!infeasible()) {
      set(k, true);
      in[k] = 1;
    }
  }
  model_free(t);
  Solution &sol = m->sol;
  sol.iisconstr.assign(in.begin(), in.begin() + r);
  sol.iislb.assign(in.begin() + r, in.begin() + r + n);
  sol.iisub.assign(in.begin() + r + n, in.end());
  sol.iisminimal = inconclusive ? 0 : 1;
  int count = 0;
  for (int v : in) count += v;
  model_log(m, "IIS computed: " + std::to_string(count) + " constraints and bounds");
  return 0;
}

// ---- tuning: one result, the parameters the model already has ----

namespace {

void tune(Model *m) {
  m->tuned = m->env->num;
  m->tuneresults = 1;
  model_log(m, "Tuning: 1 result, the current parameter settings");
}

}  // namespace

EXPORT int GRBtunemodel(Model *m) {
  CHECK_MODEL(m);
  tune(m);
  return 0;
}

EXPORT int GRBtunemodels(Env *env, int nummodels, Model **models) {
  if (!env) return error(NULL_ARGUMENT, "NULL environment");
  if (nummodels < 1 || !models) return error(INVALID_ARGUMENT, "No models to tune");
  if (!models[0]) return error(NULL_ARGUMENT, "NULL model");
  if (models[0]->running) return error(OPTIMIZATION_IN_PROGRESS, "Optimization in progress");
  tune(models[0]);
  return 0;
}

EXPORT int GRBgettuneresult(Model *m, int n) {
  CHECK_MODEL(m);
  if (n < 0 || n >= m->tuneresults) return error(INDEX_OUT_OF_RANGE, "Tune result %d out of range", n);
  for (auto &p : m->tuned) m->env->num[p.first] = p.second;
  return 0;
}
