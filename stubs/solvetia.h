// Stand-in for the native solver library that GurobiDLL imports (libsolvetia.so): not the real
// library. This internal header holds the data shared by its parts: environments and parameters
// (env.cpp), the model store and attributes (model.cpp, attrs.cpp), the GLPK solve and callbacks
// (solve.cpp), derived models and analysis (derived.cpp), files and batches (files.cpp).
#pragma once

#include <atomic>
#include <cstdio>
#include <map>
#include <mutex>
#include <string>
#include <thread>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

typedef int (*GRBcbfunc)(void *model, void *cbdata, int where, void *usrdata);

enum {
  OUT_OF_MEMORY = 10001, NULL_ARGUMENT = 10002, INVALID_ARGUMENT = 10003, UNKNOWN_ATTRIBUTE = 10004,
  DATA_NOT_AVAILABLE = 10005, INDEX_OUT_OF_RANGE = 10006, UNKNOWN_PARAMETER = 10007,
  VALUE_OUT_OF_RANGE = 10008, NO_LICENSE = 10009, CALLBACK = 10011, FILE_READ = 10012,
  FILE_WRITE = 10013, IIS_NOT_INFEASIBLE = 10015, NOT_FOR_MIP = 10016, OPTIMIZATION_IN_PROGRESS = 10017,
  NOT_SUPPORTED = 10024, MODEL_MODIFICATION = 10029
};

enum { LOADED = 1, OPTIMAL = 2, INFEASIBLE = 3, INF_OR_UNBD = 4, UNBOUNDED = 5, CUTOFF = 6,
       ITERATION_LIMIT = 7, NODE_LIMIT = 8, TIME_LIMIT = 9, SOLUTION_LIMIT = 10, INTERRUPTED = 11,
       NUMERIC = 12, SUBOPTIMAL = 13, INPROGRESS = 14 };

const double INF = 1e100, UNDEF = 1e101, BIG = 1e20;

// ---- environments and parameters (env.cpp) ----
struct Env {
  std::atomic<int> refs{1};
  bool started = false;
  std::map<std::string, double> num;        // int and double parameters set away from their default
  std::map<std::string, std::string> str;   // string parameters set away from their default
  std::vector<Env *> tuneenvs;              // GRBgettuneenv
};

int error(int code, const char *fmt, ...);  // records the text for GRBgeterrormsg, returns code
Env *env_new();                             // an unstarted env with every parameter at its default
Env *env_copy(Env *src);                    // a new env with src's parameter values
void env_release(Env *env);                 // drops a reference
int geti(Env *env, const char *name);       // parameter values (name as in env.cpp's table)
double getd(Env *env, const char *name);
std::string gets(Env *env, const char *name);
void env_log(Env *env, const std::string &line);   // one log line: console and LogFile, per OutputFlag
int param_type(const char *name, std::string *canonical);  // 1 int, 2 double, 3 string, 0 unknown

// ---- the model store (model.cpp) ----
struct Var {
  double lb = 0, ub = INF;
  std::vector<double> obj = {0};             // obj[k]: coefficient in objective k (Obj = obj[0])
  char vtype = 'C';
  std::string name;
  std::map<std::string, double> num;         // other stored int/double/char attributes (PStart, VTag..)
  std::map<std::string, std::string> str;    // other stored string attributes (VTag)
  std::map<int, double> start;               // Start by StartNumber
  std::map<int, double> scenlb, scenub, scenobj;  // ScenN* by ScenarioNumber (absent: as base)
  std::vector<double> pwlx, pwly;            // piecewise-linear objective, empty when none
};

struct Constr {
  std::map<int, double> row;                 // var index -> coefficient
  char sense = '<';
  double rhs = 0;
  std::string name;
  bool rangepending = false;                 // a finite range whose slack column comes at update
  double rangelo = 0, rangehi = 0;
  std::map<std::string, double> num;
  std::map<std::string, std::string> str;
  std::map<int, double> scenrhs;
};

struct QConstr {
  std::map<int, double> lin;
  std::vector<int> qrow, qcol;
  std::vector<double> qval;
  char sense = '<';
  double rhs = 0;
  std::string name;
  std::map<std::string, double> num;
  std::map<std::string, std::string> str;
};

struct SOS {
  int type = 1;
  std::vector<int> ind;
  std::vector<double> weight;
  std::map<std::string, double> num;
};

struct NLTree {                               // the arrays of _ExprTree.ToArrayRepr, verbatim
  std::vector<int> opcode, parent;
  std::vector<double> data;
};

struct GenConstr {
  int type = 0;                               // GRB.GENCONSTR_*
  std::string name;
  int resvar = -1, xvar = -1, yvar = -1;      // resvar: max/min/abs/and/or/norm/indicator binvar
  std::vector<int> vars;                      // max/min/and/or/norm args, indicator terms
  std::vector<double> vals;                   // indicator coefficients, poly coefficients
  std::vector<double> x, y;                   // pwl points
  double constant = 0;                        // max/min constant, norm which, expa/loga/pow a
  int binval = 1;                             // indicator
  char sense = '<';
  double rhs = 0;
  std::string options;
  NLTree tree;                                // GENCONSTR_NL
  std::map<std::string, double> num;
  std::map<std::string, std::string> str;
};

struct NLConstr {
  NLTree tree;
  char sense = '<';
  double rhs = 0;
  std::string name;
  std::map<std::string, double> num;
  std::map<std::string, std::string> str;
};

struct ObjInfo {                              // objective k of a multi-objective model
  int priority = 0;
  double weight = 1, abstol = 1e-6, reltol = 0, con = 0;
  std::string name;
};

struct Solution {                             // what a solve leaves; reset by a change of the model
  int status = LOADED;
  double objval = UNDEF, objbound = UNDEF, itercount = 0, nodecount = 0, runtime = 0;
  std::vector<double> x, rc, pi, slack, qcslack;       // empty when not available
  std::vector<int> vbasis, cbasis;
  std::vector<std::vector<double>> pool;     // pool solutions, best first (pool[0] == x)
  std::vector<double> poolobj;
  std::vector<double> objnval;               // ObjNVal by objective
  std::map<int, double> scenobj, scenbound;  // ScenNObjVal / ScenNObjBound
  std::map<int, std::vector<double>> scenx;  // ScenNX
  std::vector<int> iisconstr, iislb, iisub;  // after GRBcomputeIIS
  int iisminimal = -1;
  std::map<std::string, double> num;         // other computed results (quality, ObjPassN*, ...)
};

struct Model {
  Env *genv = nullptr;                        // the env the model was made in (ref counted)
  Env *env = nullptr;                         // the model's own env (GRBgetenv)
  std::string name;
  int sense = 1;                              // ModelSense
  std::vector<Var> vars;
  std::vector<Constr> constrs;
  std::vector<SOS> sos;
  std::vector<QConstr> qconstrs;
  std::vector<GenConstr> genconstrs;
  std::vector<NLConstr> nlconstrs;
  int updated[6] = {0, 0, 0, 0, 0, 0};        // counts at the last update: vars, constrs, sos, q, gen, nl
  bool changed = false;                       // modified since the last update (the update resets sol)
  std::vector<int> qrow, qcol;                // quadratic objective terms, each once
  std::vector<double> qval;
  NLTree nlobj;                               // nonlinear objective, empty when none
  std::vector<ObjInfo> objs = {ObjInfo()};    // objs[0].con is ObjCon
  int numscenarios = 0;
  std::map<int, std::string> scennames;
  int numstart = 0;
  std::map<std::string, double> num;          // other stored model attributes
  Solution sol;
  int tuneresults = 0;
  std::map<std::string, double> tuned;        // the parameters the tuning result holds
  // solving
  GRBcbfunc cb = nullptr;
  void *cbusr = nullptr;
  unsigned int cbmask = 0x7fffffff;
  std::atomic<bool> terminate{false};
  std::atomic<bool> running{false};
  std::thread worker;                         // GRBoptimizeasync
  int asyncresult = 0;
  std::vector<Env *> concurrentenvs, multiobjenvs;
  std::string strbuf;                         // keeps returned strings alive
  std::vector<std::string> strlist;
};

// Start of every model entry point: NULL handle -> 10002; a running async solve -> 10017.
#define CHECK_MODEL(m) do { if (!(m)) return error(NULL_ARGUMENT, "NULL model"); \
  if ((m)->running) return error(OPTIMIZATION_IN_PROGRESS, "Optimization in progress"); } while (0)

bool infinite(double b);                      // a bound at or beyond +-1e20 (small relative slack)
std::string var_name(Model *m, int j);        // the name, or C<j> for an unnamed variable
std::string row_name(Model *m, int i);        // the name, or R<i> for an unnamed constraint
Model *model_new(Env *env);                   // an empty model with its own env
Model *model_copy(Model *src, Env *target);   // an updated copy (target NULL: src's env)
void model_update(Model *m);                  // GRBupdatemodel: range columns, counts, solution reset
void model_free(Model *m);
void model_log(Model *m, const std::string &line);  // env_log of the model env plus the MESSAGE callback
std::string model_json(Model *m);             // the JSON solution text

// ---- the solve (solve.cpp) ----
int optimize(Model *m);                        // GRBoptimize on the calling thread
std::string unsupported(Model *m);             // what the stand-in cannot solve, "" when nothing
// One GLPK solve of the linear part with objective c (constant c0, sense m->sense), integrality kept
// unless relax. Fills x (and pi, rc when an LP) and returns the status (OPTIMAL, INFEASIBLE, ...).
int glpk_solve(Model *m, const std::vector<double> &c, double c0, bool relax, std::vector<double> &x,
               double &objval, std::vector<double> *pi = nullptr, std::vector<double> *rc = nullptr);
