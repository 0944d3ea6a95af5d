// Part of the stand-in for the native solver library (libsolvetia.so): files and batches. Models as
// .lp and .mps through GLPK's readers and writers, solutions and starts as .sol/.mst, the JSON
// solution, parameter files; batches solved at once in-process and kept under a generated ID.
#include "solvetia.h"

#include <glpk.h>
#include <strings.h>
#include <unistd.h>

#include <algorithm>
#include <cmath>
#include <cstdlib>
#include <cstring>
#include <filesystem>
#include <fstream>
#include <memory>
#include <sstream>
#include <unordered_map>

EXPORT const char *GRBgeterrormsg(Env *env);
EXPORT int GRBreadparams(Env *env, const char *filename);
EXPORT int GRBwriteparams(Env *env, const char *filename);

namespace {

std::string suffix(const char *filename) {   // lower-case text after the last '.', "" when none
  std::string f = filename ? filename : "";
  size_t dot = f.rfind('.'), slash = f.rfind('/');
  if (dot == std::string::npos || (slash != std::string::npos && dot < slash)) return "";
  std::string s = f.substr(dot + 1);
  for (char &c : s) c = (char)tolower((unsigned char)c);
  return s;
}

bool read_text(const char *filename, std::string &text) {
  std::ifstream in(filename, std::ios::binary);
  if (!in) return false;
  std::ostringstream ss;
  ss << in.rdbuf();
  text = ss.str();
  return true;
}

bool write_text(const char *filename, const std::string &text) {
  FILE *f = fopen(filename, "w");
  if (!f) return false;
  bool ok = fwrite(text.data(), 1, text.size(), f) == text.size();
  return fclose(f) == 0 && ok;
}

// GLPK accepts names of at most 255 characters without control characters.
std::string glpk_name(std::string s) {
  if (s.size() > 255) s.resize(255);
  for (char &c : s)
    if ((unsigned char)c < 32 || c == 127) c = '_';
  return s;
}

// ---- models through GLPK ----

// The linear part of m as a GLPK problem, with names (generated for unnamed items), the sense,
// the objective constant and integrality.
glp_prob *to_glpk(Model *m) {
  glp_prob *P = glp_create_prob();
  if (!m->name.empty()) glp_set_prob_name(P, glpk_name(m->name).c_str());
  glp_set_obj_name(P, "obj");
  glp_set_obj_dir(P, m->sense < 0 ? GLP_MAX : GLP_MIN);
  glp_set_obj_coef(P, 0, m->objs[0].con);
  int n = (int)m->vars.size(), rows = (int)m->constrs.size();
  if (n > 0) glp_add_cols(P, n);
  for (int j = 0; j < n; j++) {
    const Var &v = m->vars[j];
    glp_set_col_name(P, j + 1, glpk_name(var_name(m, j)).c_str());
    bool lo = !infinite(v.lb), hi = !infinite(v.ub);
    int type = lo && hi ? (v.lb == v.ub ? GLP_FX : GLP_DB) : lo ? GLP_LO : hi ? GLP_UP : GLP_FR;
    glp_set_col_bnds(P, j + 1, type, lo ? v.lb : 0, hi ? v.ub : 0);
    if (v.vtype == 'B' || v.vtype == 'I' || v.vtype == 'N') glp_set_col_kind(P, j + 1, GLP_IV);
    glp_set_obj_coef(P, j + 1, v.obj[0]);
  }
  if (rows > 0) glp_add_rows(P, rows);
  std::vector<int> ia = {0}, ja = {0};
  std::vector<double> ar = {0};
  for (int i = 0; i < rows; i++) {
    const Constr &c = m->constrs[i];
    glp_set_row_name(P, i + 1, glpk_name(row_name(m, i)).c_str());
    if (c.sense == '=')
      glp_set_row_bnds(P, i + 1, GLP_FX, c.rhs, c.rhs);
    else if (infinite(c.rhs))
      glp_set_row_bnds(P, i + 1, GLP_FR, 0, 0);
    else
      glp_set_row_bnds(P, i + 1, c.sense == '>' ? GLP_LO : GLP_UP, c.rhs, c.rhs);
    for (auto &t : c.row) {
      if (t.second == 0 || t.first < 0 || t.first >= n) continue;
      ia.push_back(i + 1);
      ja.push_back(t.first + 1);
      ar.push_back(t.second);
    }
  }
  glp_load_matrix(P, (int)ia.size() - 1, ia.data(), ja.data(), ar.data());
  return P;
}

// A new updated model in env from a GLPK problem. A double-bounded row becomes a range.
Model *from_glpk(Env *env, glp_prob *P) {
  Model *m = model_new(env);
  const char *pname = glp_get_prob_name(P);
  m->name = pname ? pname : "";
  m->sense = glp_get_obj_dir(P) == GLP_MAX ? -1 : 1;
  m->objs[0].con = glp_get_obj_coef(P, 0);
  int n = glp_get_num_cols(P), rows = glp_get_num_rows(P);
  for (int j = 1; j <= n; j++) {
    Var v;
    const char *name = glp_get_col_name(P, j);
    v.name = name ? name : "";
    int type = glp_get_col_type(P, j);
    v.lb = type == GLP_LO || type == GLP_DB || type == GLP_FX ? glp_get_col_lb(P, j) : -INF;
    v.ub = type == GLP_UP || type == GLP_DB || type == GLP_FX ? glp_get_col_ub(P, j) : INF;
    int kind = glp_get_col_kind(P, j);
    v.vtype = kind == GLP_BV ? 'B' : kind == GLP_IV ? 'I' : 'C';
    v.obj[0] = glp_get_obj_coef(P, j);
    m->vars.push_back(v);
  }
  std::vector<int> ind(n + 1);
  std::vector<double> val(n + 1);
  for (int i = 1; i <= rows; i++) {
    Constr c;
    const char *name = glp_get_row_name(P, i);
    c.name = name ? name : "";
    double lb = glp_get_row_lb(P, i), ub = glp_get_row_ub(P, i);
    switch (glp_get_row_type(P, i)) {
      case GLP_FR: c.sense = '<'; c.rhs = INF; break;
      case GLP_LO: c.sense = '>'; c.rhs = lb; break;
      case GLP_UP: c.sense = '<'; c.rhs = ub; break;
      case GLP_FX: c.sense = '='; c.rhs = lb; break;
      default: c.sense = '='; c.rangepending = true; c.rangelo = lb; c.rangehi = ub; break;
    }
    int len = glp_get_mat_row(P, i, ind.data(), val.data());
    for (int k = 1; k <= len; k++)
      if (val[k] != 0) c.row[ind[k] - 1] = val[k];
    m->constrs.push_back(c);
  }
  model_update(m);
  return m;
}

// GLPK's LP writer keeps the objective constant only in a comment; read it back from there.
double lp_constant(const std::string &text) {
  const char *key = "\\* constant term = ";
  size_t at = text.find(key);
  return at == std::string::npos ? 0 : atof(text.c_str() + at + strlen(key));
}

// The same for the model name, on its first line ("Unknown" for a model without one).
std::string lp_name(const std::string &text) {
  const char *key = "\\* Problem: ";
  if (text.compare(0, strlen(key), key) != 0) return "";
  std::string name = text.substr(strlen(key), text.find(" *\\") - strlen(key));
  return name == "Unknown" ? "" : name;
}

// GLPK's MPS files have no objective sense: a written maximization gets an OBJSENSE section, and a
// read file loses its OBJSENSE section before GLPK sees it. Returns the sense the section gives.
int strip_objsense(std::string &text) {
  std::istringstream in(text);
  std::string line, out;
  int sense = 1;
  bool section = false;
  while (std::getline(in, line)) {
    std::istringstream words(line);
    std::string w1, w2;
    words >> w1 >> w2;
    for (char &c : w1) c = (char)toupper((unsigned char)c);
    for (char &c : w2) c = (char)toupper((unsigned char)c);
    if (w1 == "OBJSENSE") {
      section = w2.empty();
      if (!w2.empty()) sense = w2.compare(0, 3, "MAX") == 0 ? -1 : 1;
      continue;
    }
    if (section && !line.empty() && isspace((unsigned char)line[0])) {
      sense = w1.compare(0, 3, "MAX") == 0 ? -1 : 1;
      continue;
    }
    section = false;
    out += line + "\n";
  }
  text = out;
  return sense;
}

int write_model(Model *m, const char *filename, bool lp) {
  glp_prob *P = to_glpk(m);
  int old = glp_term_out(GLP_OFF);
  int r = lp ? glp_write_lp(P, nullptr, filename) : glp_write_mps(P, GLP_MPS_FILE, nullptr, filename);
  glp_term_out(old);
  glp_delete_prob(P);
  std::string text;
  if (r == 0 && !lp && m->sense < 0) {
    size_t at;
    r = !read_text(filename, text) || (at = text.find("\nROWS")) == std::string::npos;
    if (r == 0) {
      text.insert(at + 1, "OBJSENSE\n    MAX\n");
      r = !write_text(filename, text);
    }
  }
  return r ? error(FILE_WRITE, "Unable to write file '%s'", filename) : 0;
}

Model *read_model(Env *env, const char *filename, bool lp) {
  std::string text;
  if (!read_text(filename, text)) return nullptr;
  glp_prob *P = glp_create_prob();
  int old = glp_term_out(GLP_OFF), r, sense = 1;
  if (lp) {
    r = glp_read_lp(P, nullptr, filename);
  } else {
    sense = strip_objsense(text);
    std::string tmp = (std::filesystem::temp_directory_path() / "mpsXXXXXX").string();
    int fd = mkstemp(&tmp[0]);
    r = fd < 0;
    if (fd >= 0) {
      close(fd);
      r = write_text(tmp.c_str(), text) ? glp_read_mps(P, GLP_MPS_FILE, nullptr, tmp.c_str()) : 1;
      unlink(tmp.c_str());
    }
  }
  glp_term_out(old);
  Model *m = nullptr;
  if (r == 0) {
    if (!lp && sense < 0) glp_set_obj_dir(P, GLP_MAX);
    m = from_glpk(env, P);
    if (lp) {
      m->objs[0].con += lp_constant(text);
      m->name = lp_name(text);
    }
  }
  glp_delete_prob(P);
  return m;
}

// ---- solutions and starts ----

std::string sol_text(Model *m) {
  char buf[64];
  snprintf(buf, sizeof buf, "%.17g", m->sol.objval);
  std::string s = std::string("# Objective value = ") + buf + "\n";
  for (size_t j = 0; j < m->vars.size() && j < m->sol.x.size(); j++) {
    snprintf(buf, sizeof buf, " %.17g\n", m->sol.x[j]);
    s += var_name(m, j) + buf;
  }
  return s;
}

// The start StartNumber selects, or the solution values when no start is set; "" when neither.
std::string mst_text(Model *m) {
  int k = geti(m->env, "StartNumber");
  char buf[64];
  std::string s;
  for (size_t j = 0; j < m->vars.size(); j++) {
    auto it = m->vars[j].start.find(k);
    if (it == m->vars[j].start.end() || std::fabs(it->second) >= INF) continue;
    snprintf(buf, sizeof buf, " %.17g\n", it->second);
    s += var_name(m, j) + buf;
  }
  bool none = s.empty();
  for (size_t j = 0; none && j < m->vars.size() && j < m->sol.x.size(); j++) {
    snprintf(buf, sizeof buf, " %.17g\n", m->sol.x[j]);
    s += var_name(m, j) + buf;
  }
  return s.empty() ? s : "# MIP start\n" + s;
}

// Lines "name value" (names may hold spaces, the value is the last word; '#' starts a comment)
// become the start StartNumber selects. Unknown names are skipped.
int read_start(Model *m, const char *filename) {
  std::ifstream in(filename);
  if (!in) return error(FILE_READ, "Unable to open file '%s' for reading", filename);
  std::unordered_map<std::string, int> index;
  for (size_t j = 0; j < m->vars.size(); j++) index.emplace(var_name(m, j), (int)j);
  std::vector<std::pair<int, double>> values;
  std::string line;
  for (int no = 1; std::getline(in, line); no++) {
    line = line.substr(0, line.find('#'));
    size_t end = line.find_last_not_of(" \t\r");
    if (end == std::string::npos) continue;
    line.resize(end + 1);
    size_t sep = line.find_last_of(" \t");
    size_t first = line.find_first_not_of(" \t");
    char *rest;
    double v = sep == std::string::npos ? 0 : strtod(line.c_str() + sep + 1, &rest);
    if (sep == std::string::npos || sep < first || *rest)
      return error(FILE_READ, "Invalid line %d in file '%s': %s", no, filename, line.c_str());
    std::string name = line.substr(first, line.find_last_not_of(" \t", sep) - first + 1);
    auto it = index.find(name);
    if (it != index.end()) values.push_back({it->second, v});
  }
  int k = geti(m->env, "StartNumber");
  for (auto &p : values) m->vars[p.first].start[k] = p.second;
  m->numstart = std::max(m->numstart, k + 1);
  return 0;
}

}  // namespace

// ---- batches ----

struct BatchJob {
  std::string id, json, errmsg;
  int status = 1, errcode = 0;
  Model *model = nullptr;                    // the copy solved, kept for a retry
  bool discarded = false;
};

struct Batch {                               // a handle from GRBgetbatch
  std::shared_ptr<BatchJob> job;
};

namespace {

std::mutex batch_mutex;
std::map<std::string, std::shared_ptr<BatchJob>> batches;
int batch_count = 0;

void run_job(BatchJob &j) {
  int e = optimize(j.model);
  j.errcode = e;
  j.errmsg = e ? GRBgeterrormsg(nullptr) : "";
  j.status = e ? 4 : 5;                      // GRB.BatchStatus FAILED, COMPLETED
  j.json = e ? "" : model_json(j.model);
}

int no_json(Batch *b) {
  return error(DATA_NOT_AVAILABLE, "No JSON solution available for batch %s", b->job->id.c_str());
}

}  // namespace

#define CHECK_BATCH(b) do { if (!(b)) return error(NULL_ARGUMENT, "NULL batch"); \
  if ((b)->job->discarded) return error(INVALID_ARGUMENT, "Batch %s was discarded", \
  (b)->job->id.c_str()); } while (0)

// ---- file entry points ----

EXPORT int GRBismodelfile(const char *filename) {
  std::string s = suffix(filename);
  return s == "lp" || s == "mps";
}

EXPORT int GRBisattrfile(const char *) {
  return 0;
}

EXPORT int GRBwrite(Model *m, const char *filename) {
  CHECK_MODEL(m);
  if (!filename) return error(NULL_ARGUMENT, "NULL file name");
  std::string s = suffix(filename), text;
  if (s == "lp" || s == "mps") return write_model(m, filename, s == "lp");
  if (s == "prm") return GRBwriteparams(m->env, filename);
  if (s == "sol" || s == "json") {
    if (m->sol.x.empty()) return error(DATA_NOT_AVAILABLE, "No solution available");
    text = s == "sol" ? sol_text(m) : model_json(m);
  } else if (s == "mst") {
    text = mst_text(m);
    if (text.empty()) return error(DATA_NOT_AVAILABLE, "No MIP start or solution available");
  } else {
    return error(FILE_WRITE, "Unknown file type for file '%s'", filename);
  }
  return write_text(filename, text) ? 0 : error(FILE_WRITE, "Unable to write file '%s'", filename);
}

EXPORT int GRBreadmodel(Env *env, const char *filename, Model **modelP) {
  if (modelP) *modelP = nullptr;
  if (!env || !filename || !modelP)
    return error(NULL_ARGUMENT, "NULL environment, file name or model pointer");
  if (!env->started) return error(INVALID_ARGUMENT, "Environment not started");
  std::string s = suffix(filename);
  if (s != "lp" && s != "mps") return error(FILE_READ, "Unknown file type for file '%s'", filename);
  *modelP = read_model(env, filename, s == "lp");
  return *modelP ? 0 : error(FILE_READ, "Unable to read model from file '%s'", filename);
}

EXPORT int GRBread(Model *m, const char *filename) {
  CHECK_MODEL(m);
  if (!filename) return error(NULL_ARGUMENT, "NULL file name");
  std::string s = suffix(filename);
  if (s == "mst" || s == "sol") return read_start(m, filename);
  if (s == "prm") return GRBreadparams(m->env, filename);
  return error(FILE_READ, "Unknown file type for file '%s'", filename);
}

// ---- batch entry points ----

EXPORT int GRBoptimizebatch(Model *m, char *batchid) {
  CHECK_MODEL(m);
  if (!batchid) return error(NULL_ARGUMENT, "NULL batch ID buffer");
  auto job = std::make_shared<BatchJob>();
  job->model = model_copy(m, nullptr);
  run_job(*job);
  {
    std::lock_guard<std::mutex> lock(batch_mutex);
    job->id = "batch-" + std::to_string(++batch_count);
    batches[job->id] = job;
  }
  snprintf(batchid, 512, "%s", job->id.c_str());
  return 0;
}

EXPORT int GRBgetbatch(Env *env, const char *batchid, Batch **batchP) {
  if (batchP) *batchP = nullptr;
  if (!env || !batchid || !batchP) return error(NULL_ARGUMENT, "NULL environment, batch ID or batch pointer");
  std::lock_guard<std::mutex> lock(batch_mutex);
  auto it = batches.find(batchid);
  if (it == batches.end()) return error(INVALID_ARGUMENT, "Unknown batch ID '%s'", batchid);
  *batchP = new Batch{it->second};
  return 0;
}

EXPORT int GRBfreebatch(Batch *b) {
  if (!b) return error(NULL_ARGUMENT, "NULL batch");
  delete b;
  return 0;
}

EXPORT int GRBupdatebatch(Batch *b) {
  CHECK_BATCH(b);
  return 0;
}

EXPORT int GRBretrybatch(Batch *b) {
  CHECK_BATCH(b);
  run_job(*b->job);
  return 0;
}

EXPORT int GRBabortbatch(Batch *b) {
  CHECK_BATCH(b);
  b->job->status = 3;                        // GRB.BatchStatus ABORTED
  b->job->json.clear();
  return 0;
}

EXPORT int GRBdiscardbatch(Batch *b) {
  CHECK_BATCH(b);
  {
    std::lock_guard<std::mutex> lock(batch_mutex);
    batches.erase(b->job->id);
  }
  b->job->discarded = true;
  model_free(b->job->model);
  b->job->model = nullptr;
  return 0;
}

EXPORT int GRBgetbatchintattr(Batch *b, const char *name, int *valueP) {
  CHECK_BATCH(b);
  if (!name || !valueP) return error(NULL_ARGUMENT, "NULL attribute name or value pointer");
  if (!strcasecmp(name, "BatchStatus"))
    *valueP = b->job->status;
  else if (!strcasecmp(name, "BatchErrorCode"))
    *valueP = b->job->errcode;
  else
    return error(UNKNOWN_ATTRIBUTE, "Unknown batch attribute '%s'", name);
  return 0;
}

EXPORT int GRBgetbatchstrattr(Batch *b, const char *name, char **valueP) {
  CHECK_BATCH(b);
  if (!name || !valueP) return error(NULL_ARGUMENT, "NULL attribute name or value pointer");
  if (!strcasecmp(name, "BatchID"))
    *valueP = (char *)b->job->id.c_str();
  else if (!strcasecmp(name, "BatchErrorMessage"))
    *valueP = (char *)b->job->errmsg.c_str();
  else
    return error(UNKNOWN_ATTRIBUTE, "Unknown batch attribute '%s'", name);
  return 0;
}

EXPORT int GRBgetbatchjsonsolution(Batch *b, char **jsonP) {
  if (jsonP) *jsonP = nullptr;
  CHECK_BATCH(b);
  if (!jsonP) return error(NULL_ARGUMENT, "NULL JSON pointer");
  const std::string &json = b->job->json;
  if (json.empty()) return no_json(b);
  *jsonP = (char *)malloc(json.size() + 1);
  if (!*jsonP) return error(OUT_OF_MEMORY, "Out of memory");
  memcpy(*jsonP, json.c_str(), json.size() + 1);
  return 0;
}

EXPORT int GRBwritebatchjsonsolution(Batch *b, const char *filename) {
  CHECK_BATCH(b);
  if (!filename) return error(NULL_ARGUMENT, "NULL file name");
  if (b->job->json.empty()) return no_json(b);
  return write_text(filename, b->job->json) ? 0 : error(FILE_WRITE, "Unable to write file '%s'", filename);
}
